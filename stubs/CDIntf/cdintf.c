/* Stand-in for the PDF printer driver's interface library (PDFDrvr\cdintf.dll), built as
 * libcdintf.so for Mono (see the dllmap in Intuit.Engine.ProTaxClientChecklist.dll.config).
 * A "printer" is a handle with its options; BatchConvertEx reads the HTML file it is given and
 * writes a PDF of its text (Helvetica, paginated) to the default file name, or to the default
 * directory under the HTML file's name. 128-bit encryption is not provided: it reports failure.
 * Functions answer nonzero on success, zero on failure (GetLastErrorMsg tells why). */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_PRINTERS 8
#define USE_FILE_NAME 2

typedef struct {
    int used, enabled, options;
    char name[256], dir[1024], file[1024];
} printer_t;

static printer_t printers[MAX_PRINTERS];
static char last_error[256] = "";
static char license_company[256], license_key[256];
static int activation_accepted = 0;

void StandInAcceptActivation(int accept)
{
    activation_accepted = accept;
}

static int64_t fail(const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(last_error, sizeof last_error, fmt, ap);
    va_end(ap);
    return 0;
}

static printer_t *get(uint32_t h)
{
    if (h == 0 || h > MAX_PRINTERS || !printers[h - 1].used) return NULL;
    return &printers[h - 1];
}

static void copy(char *dst, size_t n, const char *src)
{
    strncpy(dst, src ? src : "", n - 1);
    dst[n - 1] = 0;
}

uint32_t DriverInit(const char *printer)
{
    if (printer == NULL || *printer == 0) return (uint32_t)fail("No printer name");
    for (uint32_t i = 0; i < MAX_PRINTERS; i++) {
        if (!printers[i].used) {
            memset(&printers[i], 0, sizeof printers[i]);
            printers[i].used = 1;
            copy(printers[i].name, sizeof printers[i].name, printer);
            return i + 1;
        }
    }
    return (uint32_t)fail("Too many printers open");
}

int64_t DriverEnd(uint32_t h)
{
    printer_t *p = get(h);
    if (!p) return fail("Invalid printer handle");
    p->used = 0;
    return 1;
}

/* The conversion below does not go through the spooler, so the default printer stays as it is. */
int64_t SetDefaultPrinter(uint32_t h) { return get(h) ? 1 : fail("Invalid printer handle"); }
int64_t RestoreDefaultPrinter(uint32_t h) { return get(h) ? 1 : fail("Invalid printer handle"); }

int64_t SetFileNameOptions(uint32_t h, int32_t options)
{
    printer_t *p = get(h);
    if (!p) return fail("Invalid printer handle");
    p->options = options;
    return 1;
}

int64_t SetDefaultDirectory(uint32_t h, const char *dir)
{
    printer_t *p = get(h);
    if (!p) return fail("Invalid printer handle");
    copy(p->dir, sizeof p->dir, dir);
    return 1;
}

int64_t SetDefaultFileName(uint32_t h, const char *file)
{
    printer_t *p = get(h);
    if (!p) return fail("Invalid printer handle");
    copy(p->file, sizeof p->file, file);
    return 1;
}

int64_t EnablePrinter(uint32_t h, const char *company, const char *code)
{
    printer_t *p = get(h);
    if (!p) return fail("Invalid printer handle");
    if (!company || !*company || !code || !*code) return fail("Missing company name or activation code");
    if (!activation_accepted) return fail("The activation code is not accepted");
    p->enabled = 1;
    return 1;
}

int64_t SetLicenseKey(const char *company, const char *key)
{
    if (!activation_accepted) return fail("The licence key is not accepted");
    copy(license_company, sizeof license_company, company);
    copy(license_key, sizeof license_key, key);
    return 1;
}

void GetLastErrorMsg(char *buffer, int32_t size)
{
    if (buffer && size > 0) copy(buffer, (size_t)size, last_error);
}

int64_t EncryptPDFDocument128(const char *file, const char *owner, const char *user, int permissions)
{
    return fail("128-bit encryption is not available in this stand-in");
}

/* ---- HTML text to PDF ---- */

typedef struct { char *d; size_t n, cap; } buf_t;

static void put(buf_t *b, const char *s, size_t n)
{
    if (b->n + n + 1 > b->cap) {
        b->cap = (b->n + n + 1) * 2;
        b->d = realloc(b->d, b->cap);
    }
    memcpy(b->d + b->n, s, n);
    b->n += n;
    b->d[b->n] = 0;
}
static void puts_(buf_t *b, const char *s) { put(b, s, strlen(s)); }
static void putc_(buf_t *b, char c) { put(b, &c, 1); }

/* Appends one Latin-1 character; text whitespace collapses to one space. */
static void text_char(buf_t *t, unsigned cp)
{
    if (cp == ' ' || cp == '\t' || cp == '\r' || cp == '\n') {
        if (t->n > 0 && t->d[t->n - 1] != ' ' && t->d[t->n - 1] != '\n') putc_(t, ' ');
        return;
    }
    if (cp == 0xA0) cp = ' ';
    putc_(t, cp < 256 ? (char)cp : '?');
}

static void newline(buf_t *t)
{
    while (t->n > 0 && t->d[t->n - 1] == ' ') t->d[--t->n] = 0;
    /* at most one blank line */
    if (t->n >= 2 && t->d[t->n - 1] == '\n' && t->d[t->n - 2] == '\n') return;
    if (t->n > 0) putc_(t, '\n');
}

static unsigned utf8(const unsigned char **s)
{
    const unsigned char *p = *s;
    unsigned cp = *p++;
    int more = cp >= 0xF0 ? 3 : cp >= 0xE0 ? 2 : cp >= 0xC0 ? 1 : 0;
    if (more) cp &= 0x3F >> more;
    while (more-- && (*p & 0xC0) == 0x80) cp = (cp << 6) | (*p++ & 0x3F);
    *s = p;
    return cp;
}

static unsigned entity(const char **s)
{
    static const struct { const char *n; unsigned c; } names[] = {
        {"amp", '&'}, {"lt", '<'}, {"gt", '>'}, {"quot", '"'}, {"apos", '\''}, {"nbsp", 0xA0}, {"copy", 0xA9}};
    const char *p = *s + 1, *end = strchr(p, ';');
    if (!end || end - p > 10) { (*s)++; return '&'; }
    unsigned cp = '?';
    if (*p == '#') cp = (unsigned)((p[1] == 'x' || p[1] == 'X') ? strtoul(p + 2, NULL, 16) : strtoul(p + 1, NULL, 10));
    else
        for (size_t i = 0; i < sizeof names / sizeof names[0]; i++)
            if ((size_t)(end - p) == strlen(names[i].n) && !strncmp(p, names[i].n, end - p)) cp = names[i].c;
    *s = end + 1;
    return cp;
}

static void html_to_text(const char *h, buf_t *t)
{
    static const char *blocks[] = {"br", "p", "/p", "div", "/div", "tr", "/tr", "li", "table", "/table",
                                   "h1", "/h1", "h2", "/h2", "h3", "/h3", "h4", "/h4", "ul", "/ul", "hr", NULL};
    while (*h) {
        if (*h == '<') {
            char name[16] = "";
            int i = 0;
            const char *p = h + 1;
            while (*p && (*p == '/' || (*p >= 'a' && *p <= 'z') || (*p >= 'A' && *p <= 'Z') || (*p >= '0' && *p <= '9')) && i < 15)
                name[i++] = (*p >= 'A' && *p <= 'Z') ? *p++ + 32 : *p++;
            name[i] = 0;
            const char *end = strchr(h, '>');
            if (!end) break;
            if (!strcmp(name, "script") || !strcmp(name, "style") || !strcmp(name, "title")) {
                char close[20];
                snprintf(close, sizeof close, "</%s", name);
                const char *c = strstr(end, close);
                if (!c) c = strstr(end, name[1] == 'c' ? "</SCRIPT" : name[1] == 't' ? "</STYLE" : "</TITLE");
                end = c ? strchr(c, '>') : NULL;
                if (!end) break;
            } else if (!strcmp(name, "td") || !strcmp(name, "th")) {
                text_char(t, ' ');
            } else {
                for (int b = 0; blocks[b]; b++)
                    if (!strcmp(name, blocks[b])) { newline(t); break; }
            }
            h = end + 1;
        } else if (*h == '&') {
            text_char(t, entity(&h));
        } else {
            const unsigned char *u = (const unsigned char *)h;
            text_char(t, utf8(&u));
            h = (const char *)u;
        }
    }
    newline(t);
}

#define LINE_CHARS 95
#define PAGE_LINES 58

static int write_pdf(const char *path, const char *text)
{
    buf_t pdf = {0};
    size_t offsets[4096];
    int pages = 0, lines = 0, obj;
    buf_t *contents = NULL;

    /* page contents */
    const char *p = text;
    while (*p || pages == 0) {
        if (lines == 0) {
            contents = realloc(contents, sizeof(buf_t) * (pages + 1));
            memset(&contents[pages], 0, sizeof(buf_t));
            puts_(&contents[pages], "BT /F1 10 Tf 12 TL 54 756 Td\n");
            pages++;
        }
        buf_t *c = &contents[pages - 1];
        size_t len = strcspn(p, "\n");
        if (len > LINE_CHARS) {
            size_t cut = LINE_CHARS;
            while (cut > LINE_CHARS / 2 && p[cut] != ' ') cut--;
            len = p[cut] == ' ' ? cut : LINE_CHARS;
        }
        putc_(c, '(');
        for (size_t i = 0; i < len; i++) {
            unsigned char ch = (unsigned char)p[i];
            char esc[8];
            if (ch == '(' || ch == ')' || ch == '\\') { putc_(c, '\\'); putc_(c, (char)ch); }
            else if (ch < 32 || ch > 126) { snprintf(esc, sizeof esc, "\\%03o", ch); puts_(c, esc); }
            else putc_(c, (char)ch);
        }
        puts_(c, ") Tj T*\n");
        p += len;
        if (*p == '\n' || *p == ' ') p++;
        if (++lines == PAGE_LINES || !*p) { puts_(c, "ET\n"); lines = 0; }
        if (!*p) break;
        if (pages > 2000) break;
    }

    char tmp[256];
    puts_(&pdf, "%PDF-1.4\n%\xE2\xE3\xCF\xD3\n");
    offsets[1] = pdf.n;
    puts_(&pdf, "1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
    offsets[2] = pdf.n;
    puts_(&pdf, "2 0 obj\n<< /Type /Pages /Kids [");
    for (int i = 0; i < pages; i++) { snprintf(tmp, sizeof tmp, " %d 0 R", 4 + 2 * i); puts_(&pdf, tmp); }
    snprintf(tmp, sizeof tmp, " ] /Count %d >>\nendobj\n", pages);
    puts_(&pdf, tmp);
    offsets[3] = pdf.n;
    puts_(&pdf, "3 0 obj\n<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>\nendobj\n");
    for (int i = 0; i < pages; i++) {
        obj = 4 + 2 * i;
        offsets[obj] = pdf.n;
        snprintf(tmp, sizeof tmp, "%d 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents %d 0 R >>\nendobj\n", obj, obj + 1);
        puts_(&pdf, tmp);
        offsets[obj + 1] = pdf.n;
        snprintf(tmp, sizeof tmp, "%d 0 obj\n<< /Length %zu >>\nstream\n", obj + 1, contents[i].n);
        puts_(&pdf, tmp);
        put(&pdf, contents[i].d, contents[i].n);
        puts_(&pdf, "\nendstream\nendobj\n");
        free(contents[i].d);
    }
    free(contents);
    int count = 4 + 2 * pages;
    size_t xref = pdf.n;
    snprintf(tmp, sizeof tmp, "xref\n0 %d\n0000000000 65535 f \n", count);
    puts_(&pdf, tmp);
    for (int i = 1; i < count; i++) { snprintf(tmp, sizeof tmp, "%010zu 00000 n \n", offsets[i]); puts_(&pdf, tmp); }
    snprintf(tmp, sizeof tmp, "trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%zu\n%%%%EOF\n", count, xref);
    puts_(&pdf, tmp);

    FILE *f = fopen(path, "wb");
    int ok = f && fwrite(pdf.d, 1, pdf.n, f) == pdf.n;
    if (f) ok = (fclose(f) == 0) && ok;
    free(pdf.d);
    return ok;
}

int64_t BatchConvertEx(uint32_t h, const char *file)
{
    printer_t *p = get(h);
    if (!p) return fail("Invalid printer handle");
    if (!p->enabled) return fail("Printer not enabled");
    FILE *f = fopen(file, "rb");
    if (!f) return fail("Cannot open %s", file);
    buf_t html = {0}, text = {0};
    char chunk[8192];
    size_t n;
    while ((n = fread(chunk, 1, sizeof chunk, f)) > 0) put(&html, chunk, n);
    fclose(f);
    if (!html.d) put(&html, "", 0);
    html_to_text(html.d, &text);
    if (!text.d) put(&text, "", 0);

    char out[2048];
    if ((p->options & USE_FILE_NAME) && p->file[0]) copy(out, sizeof out, p->file);
    else {
        const char *base = strrchr(file, '/');
        base = base ? base + 1 : file;
        snprintf(out, sizeof out, "%s%s%s", p->dir, p->dir[0] ? "/" : "", base);
        char *dot = strrchr(out, '.');
        if (dot && !strchr(dot, '/')) strcpy(dot, ".pdf"); else strncat(out, ".pdf", sizeof out - strlen(out) - 1);
    }
    int ok = write_pdf(out, text.d);
    free(html.d);
    free(text.d);
    return ok ? 1 : fail("Cannot write %s", out);
}
