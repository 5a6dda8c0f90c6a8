// A namespace that ConfigForm imports with a using directive but that holds no types of its own.
namespace jp.co.selsatro.BasicService { }
