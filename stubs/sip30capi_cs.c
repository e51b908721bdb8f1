/*
 * Stand-in for the card printer and its native library sip30capi_cs.dll, for running the tool
 * off Windows. It is not the maker's library: it keeps a small printer state and follows the
 * rules that the tool's calls imply. Only the functions that the tool's jobs reach are here.
 *
 * The state is a key=value file, printer_state.txt, in the working directory: read at Open and
 * FWDownload, written at Close and after FWDownload. With no file the printer is healthy. Every
 * printing step and command adds a line to printer_log.txt in the working directory.
 * Calls return 1 for success and 0 for failure; GetLastError tells why (0x00 when nothing failed).
 * Image "buffers" hold the bytes of the image file as they are: nothing is drawn.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define STATE_FILE "printer_state.txt"
#define LOG_FILE "printer_log.txt"
#define COLOR_FILE "C:\\HODOOTEMP\\oblano_siss_color.bmp"
#define LOW_CARDS 10
#define NO_RIBBON 4
#define MAX_PARAMS 64

enum { CARD_NONE, CARD_PRINTER, CARD_FLIPOVER };
enum { CARD_INSERT = 1, CARD_GOTO_FLIPOVER = 2, CARD_RELEASE = 3 };
static const char *card_names[] = { "none", "printer", "flipover" };

static struct {
    int connected, cards, panels, ribbon_pos, fw_error, used_count, card;
    char printer_version[16], bridge_version[16];
    int param_count, param_no[MAX_PARAMS], param_value[MAX_PARAMS];
} st;

static int last_code;
static char last_text[128];
static unsigned char *buffer;
static long buffer_len;
static int downloaded, printed;

static int ok(void)
{
    last_code = 0;
    strcpy(last_text, "No Error");
    return 1;
}

static int fail(int code, const char *text)
{
    last_code = code;
    snprintf(last_text, sizeof last_text, "%s", text);
    return 0;
}

static void log_line(const char *fmt, ...)
{
    FILE *f = fopen(LOG_FILE, "a");
    va_list ap;
    if (!f)
        return;
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fputc('\n', f);
    fclose(f);
}

static void load_state(void)
{
    char line[256], *eq, *val;
    FILE *f;

    memset(&st, 0, sizeof st);
    st.connected = 1;
    st.cards = 100;
    st.panels = 1000;
    strcpy(st.printer_version, "V1.00");
    strcpy(st.bridge_version, "V1.00");

    if (!(f = fopen(STATE_FILE, "r")))
        return;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!(eq = strchr(line, '=')))
            continue;
        *eq = 0;
        val = eq + 1;
        if (!strcmp(line, "connected")) st.connected = atoi(val);
        else if (!strcmp(line, "cards")) st.cards = atoi(val);
        else if (!strcmp(line, "panels")) st.panels = atoi(val);
        else if (!strcmp(line, "ribbon_pos")) st.ribbon_pos = atoi(val);
        else if (!strcmp(line, "fw_error")) st.fw_error = (int)strtol(val, NULL, 0);
        else if (!strcmp(line, "used_count")) st.used_count = atoi(val);
        else if (!strcmp(line, "printer_version")) snprintf(st.printer_version, 16, "%s", val);
        else if (!strcmp(line, "bridge_version")) snprintf(st.bridge_version, 16, "%s", val);
        else if (!strcmp(line, "card"))
            st.card = !strcmp(val, "printer") ? CARD_PRINTER : !strcmp(val, "flipover") ? CARD_FLIPOVER : CARD_NONE;
        else if (!strncmp(line, "param", 5) && st.param_count < MAX_PARAMS) {
            st.param_no[st.param_count] = atoi(line + 5);
            st.param_value[st.param_count++] = atoi(val);
        }
    }
    fclose(f);
}

static void save_state(void)
{
    FILE *f = fopen(STATE_FILE, "w");
    int i;
    if (!f)
        return;
    fprintf(f, "connected=%d\ncards=%d\npanels=%d\nribbon_pos=%d\nfw_error=0x%02X\nused_count=%d\n",
            st.connected, st.cards, st.panels, st.ribbon_pos, st.fw_error, st.used_count);
    fprintf(f, "printer_version=%s\nbridge_version=%s\ncard=%s\n", st.printer_version, st.bridge_version, card_names[st.card]);
    for (i = 0; i < st.param_count; i++)
        fprintf(f, "param%d=%d\n", st.param_no[i], st.param_value[i]);
    fclose(f);
}

static void clear_buffer(void)
{
    free(buffer);
    buffer = NULL;
    buffer_len = 0;
    downloaded = 0;
}

int SISS_Open(int device, int *handle)
{
    load_state();
    if (!st.connected)
        return fail(0x10, "Printer not connected");
    *handle = device + 1;
    return ok();
}

int SISS_Close(int handle)
{
    save_state();
    return ok();
}

int SISS_GetLastError(int handle, char *msg, int size)
{
    if (size > 0)
        snprintf(msg, size, "%s", last_text);
    return last_code;
}

/* The return holds status bits: 0x01 ready, 0x02 few cards left in the hopper. The firmware's
   error code is left for GetLastError. */
int SISS_CP(int handle)
{
    last_code = st.fw_error;
    strcpy(last_text, st.fw_error ? "Firmware error" : "No Error");
    return 0x01 | (st.cards < LOW_CARDS ? 0x02 : 0);
}

int SISS_RIBCOLOR(int handle, unsigned char *ribbon)
{
    *ribbon = (unsigned char)st.ribbon_pos;
    return ok();
}

int SISS_RIBCOLOR_COUNT(int handle, unsigned char *count)
{
    *count = (unsigned char)(st.panels > 255 ? 255 : st.panels < 0 ? 0 : st.panels);
    return ok();
}

int SISS_Get_PrinterInfo(int handle, char *info)
{
    snprintf(info, 16, "%s", st.printer_version);
    return ok();
}

int SISS_GetBridgeVersion(int handle, char *version)
{
    snprintf(version, 16, "%s", st.bridge_version);
    return ok();
}

int SISS_GetUsedCount(int handle)
{
    ok();
    return st.used_count;
}

int SISS_SendCommand(int handle, const char *cmd, char *response)
{
    log_line("SendCommand %s", cmd);
    if (!strcmp(cmd, "1T 31"))
        st.used_count = 0;
    else if (!strcmp(cmd, "1T 42") || !strcmp(cmd, "1+RS 10")) {
        if (st.ribbon_pos != NO_RIBBON)
            st.ribbon_pos = 0;
    } else if (strcmp(cmd, "1T 5"))
        return fail(0x15, "Unknown command");
    return ok();
}

int SISS_MM(int handle, int position)
{
    switch (position) {
    case CARD_INSERT:
        if (st.card == CARD_FLIPOVER)
            break;
        if (st.card == CARD_PRINTER)
            return fail(0x12, "Card already in printer");
        if (st.cards <= 0)
            return fail(0x11, "Hopper empty");
        st.cards--;
        printed = 0;
        break;
    case CARD_GOTO_FLIPOVER:
        if (st.card != CARD_PRINTER)
            return fail(0x12, "No card in printer");
        st.card = CARD_FLIPOVER;
        return ok();
    case CARD_RELEASE:
        if (st.card == CARD_NONE)
            return fail(0x12, "No card to eject");
        st.card = CARD_NONE;
        st.used_count += printed;
        printed = 0;
        log_line("Card ejected");
        return ok();
    default:
        return fail(0x16, "Bad position");
    }
    st.card = CARD_PRINTER;
    return ok();
}

int SISS_FlipOverExt(int handle, int position)
{
    if (st.card != CARD_FLIPOVER)
        return fail(0x12, "No card in flipover");
    log_line("FlipOverExt %d", position);
    return ok();
}

int SISS_ResetDevice(int handle)
{
    st.card = CARD_NONE;
    clear_buffer();
    return ok();
}

int SISS_Ribbon(int handle, int ribbon)
{
    if (st.ribbon_pos == NO_RIBBON)
        return fail(0x14, "No ribbon");
    return ok();
}

int SISS_Image_Buffer_Clear(int handle, int type)
{
    clear_buffer();
    return ok();
}

/* Takes the file into the buffer and writes the buffer to the color file. */
int SISS_MakeImage2BufferExt(int handle, int x, int y, int width, int height, const char *file,
                             int orientation, unsigned int rop, int type)
{
    FILE *f = fopen(file, "rb");
    long len;

    if (!f)
        return fail(0x17, "Image file not found");
    fseek(f, 0, SEEK_END);
    len = ftell(f);
    rewind(f);
    clear_buffer();
    buffer = malloc(len > 0 ? len : 1);
    buffer_len = fread(buffer, 1, len, f);
    fclose(f);
    if ((f = fopen(COLOR_FILE, "wb"))) {
        fwrite(buffer, 1, buffer_len, f);
        fclose(f);
    }
    log_line("MakeImage2BufferExt %s x=%d y=%d w=%d h=%d orientation=%d", file, x, y, width, height, orientation);
    return ok();
}

int SISS_ImageCorrection(int handle, const char *lut_dir, int width, int height, int sharpening,
                         double saturation, int color, int overheat, int banding)
{
    if (!buffer)
        return fail(0x13, "Image buffer empty");
    return ok();
}

int SISS_DownLoadImage2Print(int handle, int color_mode)
{
    if (!buffer)
        return fail(0x13, "Image buffer empty");
    downloaded = 1;
    log_line("DownLoadImage2Print %d", color_mode);
    return ok();
}

static int print_panel(const char *what, int panel)
{
    if (st.card != CARD_PRINTER)
        return fail(0x12, "No card in printer");
    if (!downloaded)
        return fail(0x13, "No image downloaded");
    if (st.ribbon_pos == NO_RIBBON || st.panels <= 0)
        return fail(0x14, "No ribbon");
    st.panels--;
    printed = 1;
    log_line("%s %d", what, panel);
    return ok();
}

int SISS_PanelPrinting(int handle, int panel, int side)
{
    return print_panel("PanelPrinting", panel);
}

int SISS_MonoPrinting(int handle, int mode)
{
    return print_panel("MonoPrinting", mode);
}

int SISS_DBF(int handle, int color_mode, int x, int y, int width, int height, int graphic_mode)
{
    log_line("DBF x=%d y=%d w=%d h=%d", x, y, width, height);
    return ok();
}

/* nType 1 is the printer, 2 the bridge; the new version is the file's name without extension. */
int SISS_FWDownload(int type, const char *file)
{
    const char *name = file, *p, *dot;
    char *version = type == 1 ? st.printer_version : st.bridge_version;
    FILE *f;
    long len;

    load_state();
    if (type != 1 && type != 2)
        return fail(0x16, "Bad download type");
    if (!(f = fopen(file, "rb")))
        return fail(0x17, "Firmware file not found");
    fseek(f, 0, SEEK_END);
    len = ftell(f);
    fclose(f);
    if (len <= 0)
        return fail(0x18, "Firmware file empty");
    for (p = file; *p; p++)
        if (*p == '/' || *p == '\\')
            name = p + 1;
    dot = strrchr(name, '.');
    snprintf(version, 16, "%.*s", (int)(dot ? dot - name : (long)strlen(name)), name);
    save_state();
    log_line("FWDownload %d %s", type, file);
    return ok();
}

int SISS_GetParameter(int handle, int no, unsigned char *param, int buflen)
{
    int i, value = 0;
    for (i = 0; i < st.param_count; i++)
        if (st.param_no[i] == no)
            value = st.param_value[i];
    for (i = 0; i < buflen && i < 4; i++)
        param[i] = (unsigned char)((unsigned int)value >> (8 * i));
    return ok();
}

int SISS_SetParameter(int handle, int no, int value)
{
    int i;
    for (i = 0; i < st.param_count && st.param_no[i] != no; i++)
        ;
    if (i == MAX_PARAMS)
        return fail(0x16, "Too many parameters");
    st.param_no[i] = no;
    st.param_value[i] = value;
    if (i == st.param_count)
        st.param_count++;
    return ok();
}
