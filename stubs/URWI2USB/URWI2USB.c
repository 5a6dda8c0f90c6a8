/*
 * Stand-in for URWI2USB.dll, the native library of the ICODE reader/writer that
 * 003_FenteZa/src/RALSABEX/URWI2DllWrapper.cs imports (built as libURWI2USB.so).
 * "The card on the reader" is the file named by WH_CARD_FILE, holding the card's UID in hex
 * (most significant byte first): reading it removes the file (one touch = one read); no file =
 * no tag; WH_CARD_FILE unset = no reader attached, so initialising fails.
 */
#include "../card_file.h"

enum { I2_OK = 0, I2_NO_TAG = 1, ERR_COMM_PIPE = -111 };

static int received_length;
static unsigned char received[16];

int URWI2_Initialize(int *handle)
{
    if (card_file_name() == NULL) {
        *handle = 0;
        return ERR_COMM_PIPE;
    }
    *handle = 1;
    return I2_OK;
}

void URWI2_Terminate(int handle)
{
    (void)handle;
}

/* The response holds 3 header bytes, then the 8 UID bytes least significant first. */
int URWI2_Inventory(int handle, unsigned char flag, unsigned char afi, unsigned char masklen,
                    unsigned char *mask, unsigned char *resp)
{
    unsigned char uid[8];
    int i;
    (void)flag; (void)afi; (void)masklen; (void)mask;
    received_length = 0;
    if (handle == 0 || card_file_name() == NULL) {
        return ERR_COMM_PIPE;
    }
    if (!take_card(uid, sizeof uid)) {
        return I2_NO_TAG;
    }
    memset(received, 0, sizeof received);
    for (i = 0; i < 8; i++) {
        received[3 + i] = uid[7 - i];
    }
    received_length = 11;
    memcpy(resp, received, received_length);
    return I2_OK;
}

int URWI2_GetRcvLength(int handle)
{
    (void)handle;
    return received_length;
}

/* The last response as hex text, in the library's own buffer. */
char *URWI2_GetRcvbuff(int handle)
{
    static char text[sizeof received * 2 + 1];
    int i;
    (void)handle;
    for (i = 0; i < received_length; i++) {
        sprintf(text + i * 2, "%02x", received[i]);
    }
    text[received_length * 2] = '\0';
    return text;
}
