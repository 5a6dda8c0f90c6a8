/*
 * Stand-in for URWAUSB.dll, the native library of the MIFARE (type A) reader/writer that
 * 003_FenteZa/src/RALSABEX/URWA2DllWrapper.cs imports (built as libURWAUSB.so).
 * "The card on the reader" is the file named by WH_CARD_FILE, holding the card's id in hex; its
 * first 4 bytes are the serial number. Reading the serial removes the file (one touch = one
 * read); no file = no card; WH_CARD_FILE unset = no reader attached, so initialising fails.
 */
#include "../card_file.h"

enum { I2_OK = 0, I2_NO_TAG = 1, ERR_COMM_PIPE = -111 };

int URWA_Initialize(int *handle)
{
    if (card_file_name() == NULL) {
        *handle = 0;
        return ERR_COMM_PIPE;
    }
    *handle = 1;
    return I2_OK;
}

void URWA_Terminate(int handle)
{
    (void)handle;
}

/* Type A request: answers the ATQA when a card is on the reader. */
int URWA_Request(int handle, unsigned char data, unsigned char *atqa, unsigned char *read)
{
    (void)data;
    if (handle == 0 || card_file_name() == NULL) {
        return ERR_COMM_PIPE;
    }
    if (access(card_file_name(), F_OK) != 0) {
        return I2_NO_TAG;
    }
    atqa[0] = 0x04;
    atqa[1] = 0x00;
    read[0] = 2;
    return I2_OK;
}

/* Anticollision: the 4 serial bytes in order. */
int URWA_Anticollision(int handle, unsigned char *serial, unsigned char *read)
{
    if (handle == 0 || card_file_name() == NULL) {
        return ERR_COMM_PIPE;
    }
    if (!take_card(serial, 4)) {
        return I2_NO_TAG;
    }
    read[0] = 4;
    return I2_OK;
}
