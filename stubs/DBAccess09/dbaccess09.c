/*
 * Stand-in for DBAccess09.dll, the tax program's native client database (year 2009), which
 * can't be had. It offers exactly the functions the 007 plug-in calls through DataAccess, with
 * its signatures, and keeps the firm, the folders and the clients in a plain text file:
 * the path in DBACCESS09_DATA, else DBAccess09.txt beside this library. See DBAccess09.txt for
 * the format. Returned strings are malloc'd: Mono frees them.
 * Build: gcc -shared -fPIC -o libDBAccess09.so dbaccess09.c
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define DATA_ENV "DBACCESS09_DATA"
#define DATA_FILE "DBAccess09.txt"
#define CLIENT_KEY "Client="

enum { F_ID, F_GUID, F_DISPLAY, F_TPFIRST, F_TPMIDDLE, F_TPLAST, F_TPSUFFIX, F_TPSSN,
       F_SPFIRST, F_SPMIDDLE, F_SPLAST, F_SPSUFFIX, F_SPSSN, F_PASSWORD, F_STATUS, F_COUNT };

typedef struct { char *f[F_COUNT]; int line; } client_t;

typedef struct {
    char path[4096];  /* the data file */
    char dir[4096];   /* its folder: relative folders in the file start here */
    char **lines; int nlines;
    client_t *clients; int nclients;
} db_t;

static db_t g_db;
static int g_loaded = 0;
static int g_current = -1;

static char *dup_str(const char *s) { return strdup(s ? s : ""); }

static void data_path(db_t *d)
{
    const char *env = getenv(DATA_ENV);
    if (env && *env) {
        snprintf(d->path, sizeof d->path, "%s", env);
    } else {
        Dl_info info;
        char lib[4096] = ".";
        if (dladdr((void *)data_path, &info) && info.dli_fname && strchr(info.dli_fname, '/')) {
            snprintf(lib, sizeof lib, "%s", info.dli_fname);
            *strrchr(lib, '/') = '\0';
        }
        snprintf(d->path, sizeof d->path, "%s/%s", lib, DATA_FILE);
    }
    snprintf(d->dir, sizeof d->dir, "%s", d->path);
    char *slash = strrchr(d->dir, '/');
    if (slash) *slash = '\0'; else strcpy(d->dir, ".");
}

static void db_free(db_t *d)
{
    for (int i = 0; i < d->nclients; i++)
        for (int k = 0; k < F_COUNT; k++) free(d->clients[i].f[k]);
    for (int i = 0; i < d->nlines; i++) free(d->lines[i]);
    free(d->clients); free(d->lines);
    memset(d, 0, sizeof *d);
}

/* Splits a client line's fields at '|'; missing fields are empty. */
static void parse_client(client_t *c, const char *text)
{
    const char *p = text;
    for (int k = 0; k < F_COUNT; k++) {
        const char *end = p ? strchr(p, '|') : NULL;
        c->f[k] = p ? (end ? strndup(p, end - p) : strdup(p)) : strdup("");
        p = (p && end) ? end + 1 : NULL;
    }
}

static int db_load(db_t *d)
{
    memset(d, 0, sizeof *d);
    data_path(d);
    FILE *fp = fopen(d->path, "r");
    if (!fp) return 0;
    char *line = NULL; size_t cap = 0; ssize_t len;
    while ((len = getline(&line, &cap, fp)) >= 0) {
        while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r')) line[--len] = '\0';
        d->lines = realloc(d->lines, (d->nlines + 1) * sizeof *d->lines);
        d->lines[d->nlines] = strdup(line);
        if (strncmp(line, CLIENT_KEY, strlen(CLIENT_KEY)) == 0) {
            d->clients = realloc(d->clients, (d->nclients + 1) * sizeof *d->clients);
            parse_client(&d->clients[d->nclients], line + strlen(CLIENT_KEY));
            d->clients[d->nclients++].line = d->nlines;
        }
        d->nlines++;
    }
    free(line);
    fclose(fp);
    return 1;
}

static int db_save(db_t *d)
{
    char tmp[4200];
    snprintf(tmp, sizeof tmp, "%s.tmp", d->path);
    FILE *fp = fopen(tmp, "w");
    if (!fp) return 0;
    for (int i = 0; i < d->nlines; i++) fprintf(fp, "%s\n", d->lines[i]);
    if (fclose(fp) != 0) return 0;
    return rename(tmp, d->path) == 0;
}

static const char *setting(db_t *d, const char *key)
{
    size_t n = strlen(key);
    for (int i = 0; i < d->nlines; i++)
        if (strncmp(d->lines[i], key, n) == 0 && d->lines[i][n] == '=') return d->lines[i] + n + 1;
    return NULL;
}

/* A setting of the open database, or of the file read just for this call when none is open.
   Folders are made absolute against the data file's folder; trailing adds a final '/'. */
static char *read_setting(const char *key, int folder, int trailing)
{
    db_t tmp, *d = &g_db;
    if (!g_loaded) { if (!db_load(&tmp)) return NULL; d = &tmp; }
    const char *v = setting(d, key);
    char *r = NULL;
    if (v && *v) {
        size_t size = strlen(d->dir) + strlen(v) + 3;
        r = malloc(size);
        if (folder && v[0] != '/') snprintf(r, size, "%s/%s", d->dir, v); else snprintf(r, size, "%s", v);
        size_t n = strlen(r);
        if (trailing && r[n - 1] != '/') strcat(r, "/");
    }
    if (d == &tmp) db_free(&tmp);
    return r;
}

static int ensure_loaded(void)
{
    if (!g_loaded) g_loaded = db_load(&g_db);
    return g_loaded;
}

static char *current_field(int k)
{
    if (!g_loaded || g_current < 0 || g_current >= g_db.nclients) return NULL;
    return dup_str(g_db.clients[g_current].f[k]);
}

/* Opens the database: the file is read afresh. */
void DB_Init(void)
{
    if (g_loaded) db_free(&g_db);
    g_loaded = db_load(&g_db);
    g_current = -1;
}

void DB_Release(void)
{
    if (g_loaded) db_free(&g_db);
    g_loaded = 0;
    g_current = -1;
}

void DB_CloseAllDatabases(void) { g_current = -1; }

/* bFirstRecord 1 makes the first client current, 0 the next one; 0 once past the last. */
int DB_GetNextRecord(int bFirstRecord)
{
    if (!ensure_loaded()) return 0;
    g_current = bFirstRecord ? 0 : g_current + 1;
    if (g_current >= g_db.nclients) { g_current = -1; return 0; }
    return 1;
}

/* Makes current the client with this GUID, else the one with this SSN whose last name or
   display name is sTPLastName (no case). */
int DB_LookUpClient(const char *sTPLastName, const char *sTPSSN, const char *sClientGUID)
{
    if (!ensure_loaded()) return 0;
    for (int i = 0; sClientGUID && *sClientGUID && i < g_db.nclients; i++)
        if (strcasecmp(g_db.clients[i].f[F_GUID], sClientGUID) == 0) { g_current = i; return 1; }
    for (int i = 0; sTPLastName && *sTPLastName && sTPSSN && *sTPSSN && i < g_db.nclients; i++) {
        client_t *c = &g_db.clients[i];
        if (strcmp(c->f[F_TPSSN], sTPSSN) == 0 &&
            (strcasecmp(c->f[F_TPLAST], sTPLastName) == 0 || strcasecmp(c->f[F_DISPLAY], sTPLastName) == 0)) {
            g_current = i;
            return 1;
        }
    }
    return 0;
}

char *DB_GetClientID(void) { return current_field(F_ID); }
char *DB_GetClientGUID(void) { return current_field(F_GUID); }
char *DB_GetDisplayName(void) { return current_field(F_DISPLAY); }
char *DB_GetTPFirstName(void) { return current_field(F_TPFIRST); }
char *DB_GetTPMiddleName(void) { return current_field(F_TPMIDDLE); }
char *DB_GetTPLastName(void) { return current_field(F_TPLAST); }
char *DB_GetTPSuffix(void) { return current_field(F_TPSUFFIX); }
char *DB_GetTPSSN(void) { return current_field(F_TPSSN); }
char *DB_GetSPFirstName(void) { return current_field(F_SPFIRST); }
char *DB_GetSPMiddleName(void) { return current_field(F_SPMIDDLE); }
char *DB_GetSPLastName(void) { return current_field(F_SPLAST); }
char *DB_GetSPSuffix(void) { return current_field(F_SPSUFFIX); }
char *DB_GetSPSSN(void) { return current_field(F_SPSSN); }

/* 1 when the current client is password protected. */
int DB_GetPassword(void)
{
    char *p = current_field(F_PASSWORD);
    int r = p && strcmp(p, "1") == 0;
    free(p);
    return r;
}

/* Sets the status of the client with this GUID or client ID and writes the file back. */
int DB_UpdateStatus(const char *sClientID, const char *sStatusInd)
{
    if (!sClientID || !*sClientID || !sStatusInd || !ensure_loaded()) return 0;
    for (int i = 0; i < g_db.nclients; i++) {
        client_t *c = &g_db.clients[i];
        if (strcasecmp(c->f[F_GUID], sClientID) != 0 && strcmp(c->f[F_ID], sClientID) != 0) continue;
        free(c->f[F_STATUS]);
        c->f[F_STATUS] = strdup(sStatusInd);
        size_t size = strlen(CLIENT_KEY) + 1;
        for (int k = 0; k < F_COUNT; k++) size += strlen(c->f[k]) + 1;
        char *line = malloc(size);
        strcpy(line, CLIENT_KEY);
        for (int k = 0; k < F_COUNT; k++) { if (k) strcat(line, "|"); strcat(line, c->f[k]); }
        free(g_db.lines[c->line]);
        g_db.lines[c->line] = line;
        return db_save(&g_db);
    }
    return 0;
}

char *_GetPartyID(void) { return read_setting("PartyID", 0, 0); }
char *_GetZipCode(void) { return read_setting("ZipCode", 0, 0); }
char *_GetFirmName(void) { return read_setting("FirmName", 0, 0); }

/* Ends with a separator: the locator writer appends the file name straight after it. */
char *GetProSeriesOBIRTempFolder(void) { return read_setting("TempFolder", 1, 1); }
char *GetProSeriesOBSaveLocation(void) { return read_setting("SaveFolder", 1, 0); }

/* A path inside the data file's folder becomes relative to it; any other stays as it is. */
char *FullyQualifiedToRelative(const char *sPath)
{
    db_t d;
    if (!sPath) return NULL;
    data_path(&d);
    size_t n = strlen(d.dir);
    if (strncmp(sPath, d.dir, n) == 0 && (sPath[n] == '/' || sPath[n] == '\0'))
        return dup_str(sPath[n] == '/' ? sPath + n + 1 : "");
    return dup_str(sPath);
}
