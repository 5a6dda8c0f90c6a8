/*
 * Shared by the reader stand-ins (URWI2USB.c, URWAUSB.c): "the card on the reader" is the file
 * named by WH_CARD_FILE, holding the card's id in hex.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

/* The card file, or NULL when no reader is attached (WH_CARD_FILE unset). */
static const char *card_file_name(void)
{
    const char *name = getenv("WH_CARD_FILE");
    return (name != NULL && name[0] != '\0') ? name : NULL;
}

/*
 * Reads the card's id into the first `size` bytes of id (missing bytes are zero) and removes the
 * file. Returns 0 when no card is on the reader or its text is not hex.
 */
static int take_card(unsigned char *id, size_t size)
{
    char text[128];
    size_t length = 0, i;
    unsigned int value;
    FILE *file = fopen(card_file_name(), "r");
    if (file == NULL) {
        return 0;
    }
    if (fgets(text, sizeof text, file) != NULL) {
        length = strcspn(text, " \r\n");
    }
    fclose(file);
    unlink(card_file_name());
    if (length == 0 || length % 2 != 0) {
        return 0;
    }
    memset(id, 0, size);
    for (i = 0; i < size && i * 2 < length; i++) {
        if (sscanf(text + i * 2, "%2x", &value) != 1) {
            return 0;
        }
        id[i] = (unsigned char)value;
    }
    return 1;
}
