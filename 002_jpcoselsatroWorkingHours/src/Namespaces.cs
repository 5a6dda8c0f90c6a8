// Namespaces that the sources import with using directives but that hold no types of their own.
namespace jp.co.selsatro.WorkingHours.CommonLib.Common { }
namespace jp.co.selsatro.WorkingHours.CommonLib.core.workinghours { }
