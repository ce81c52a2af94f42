/*
 * Stand-in for the Windows host's Netapi32, psapi and iphlpapi, for running the program under
 * Mono on Linux. Built as libNetapi32.so, with libpsapi.so and libiphlpapi.so linked to it.
 * Exports the calls the program makes, with the Windows struct layouts and UTF-16 strings.
 * The server's state is plain text in the folder named by WINHOST, one record a line, fields
 * split by ';' (see README): sessions, files, shares, groups. Read at every call; NetSessionDel
 * writes back what it removes. Memory comes from /proc/meminfo, the ARP cache from /proc/net/arp.
 */
#include <arpa/inet.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

typedef uint16_t WCHAR;
typedef uint32_t DWORD;

#define NERR_Success 0
#define ERROR_INVALID_LEVEL 124
#define ERROR_BAD_NET_NAME 67
#define NERR_GroupNotFound 2220
#define NERR_NoSuchSession 2312
#define MAXF 8

typedef struct { WCHAR *cname, *username; DWORD num_opens, time, idle_time, user_flags; WCHAR *cltype_name, *transport; } SESSION_INFO_502;
typedef struct { DWORD id, permissions, num_locks; WCHAR *pathname, *username; } FILE_INFO_3;
typedef struct { WCHAR *netname; DWORD type; WCHAR *remark; DWORD permissions, max_uses, current_uses; WCHAR *path, *passwd; } SHARE_INFO_2;
typedef struct { WCHAR *name, *comment; } LOCALGROUP_INFO_1;
typedef struct { void *sid; int sidusage; WCHAR *name; } LOCALGROUP_MEMBERS_INFO_1;
typedef struct { DWORD cb; size_t CommitTotal, CommitLimit, CommitPeak, PhysicalTotal, PhysicalAvailable, SystemCache,
    KernelTotal, KernelPaged, KernelNonpaged, PageSize; DWORD HandleCount, ProcessCount, ThreadCount; } PERFORMANCE_INFORMATION;

typedef struct { int n; char *f[MAXF]; } Row;
typedef struct { int n; Row *rows; char *text; } Table;

/* Reads WINHOST/name; a missing file is an empty table. */
static Table load(const char *name)
{
    Table t = { 0, NULL, NULL };
    char path[4096];
    const char *dir = getenv("WINHOST");
    snprintf(path, sizeof path, "%s/%s", dir ? dir : ".", name);
    FILE *fp = dir ? fopen(path, "rb") : NULL;
    if (!fp)
        return t;
    fseek(fp, 0, SEEK_END);
    long size = ftell(fp);
    rewind(fp);
    t.text = calloc(1, size + 1);
    size = (long)fread(t.text, 1, size, fp);
    fclose(fp);
    t.rows = calloc(size + 1, sizeof(Row));
    char *ctx;
    for (char *line = strtok_r(t.text, "\r\n", &ctx); line; line = strtok_r(NULL, "\r\n", &ctx))
    {
        if (!*line)
            continue;
        Row *r = &t.rows[t.n++];
        for (char *p = line; p && r->n < MAXF; )
        {
            r->f[r->n++] = p;
            if ((p = strchr(p, ';')))
                *p++ = 0;
        }
    }
    return t;
}

static void release(Table *t)
{
    free(t->rows);
    free(t->text);
}

static const char *field(Row *r, int i)
{
    return i < r->n ? r->f[i] : "";
}

/* Writes the rows whose keep flag is set back to WINHOST/name. */
static void save(const char *name, Table *t, const char *keep)
{
    char path[4096];
    snprintf(path, sizeof path, "%s/%s", getenv("WINHOST"), name);
    FILE *fp = fopen(path, "wb");
    if (!fp)
        return;
    for (int i = 0; i < t->n; i++)
    {
        if (!keep[i])
            continue;
        for (int j = 0; j < t->rows[i].n; j++)
            fprintf(fp, j ? ";%s" : "%s", t->rows[i].f[j]);
        fputc('\n', fp);
    }
    fclose(fp);
}

/* UTF-16 to UTF-8; NULL stays NULL. Leading backslashes of a UNC name are dropped. */
static char *narrow(const WCHAR *w, char *out, size_t size)
{
    size_t o = 0;
    if (!w)
        return NULL;
    while (*w == '\\')
        w++;
    for (; *w && o + 4 < size; w++)
    {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00);
        if (c < 0x80)
            out[o++] = (char)c;
        else if (c < 0x800)
            out[o++] = 0xC0 | c >> 6, out[o++] = 0x80 | (c & 0x3F);
        else if (c < 0x10000)
            out[o++] = 0xE0 | c >> 12, out[o++] = 0x80 | (c >> 6 & 0x3F), out[o++] = 0x80 | (c & 0x3F);
        else
            out[o++] = 0xF0 | c >> 18, out[o++] = 0x80 | (c >> 12 & 0x3F), out[o++] = 0x80 | (c >> 6 & 0x3F), out[o++] = 0x80 | (c & 0x3F);
    }
    out[o] = 0;
    return out;
}

/* The one block a call hands back: the structs, then their strings. NetApiBufferFree frees it. */
typedef struct { char *block; WCHAR *next; } Buffer;

static Buffer buffer(int count, size_t structSize, Table *t)
{
    Buffer b;
    size_t text = 0;
    for (int i = 0; i < t->n; i++)
        for (int j = 0; j < t->rows[i].n; j++)
            text += strlen(t->rows[i].f[j]) + 1;
    b.block = calloc(1, count * structSize + (text + 4 * (size_t)t->n + 1) * sizeof(WCHAR));
    b.next = (WCHAR *)(b.block + count * structSize);
    return b;
}

/* Copies a UTF-8 string into the block as UTF-16. */
static WCHAR *wide(Buffer *b, const char *s)
{
    WCHAR *start = b->next;
    const unsigned char *p = (const unsigned char *)s;
    while (*p)
    {
        uint32_t c = *p++;
        if (c >= 0xF0)
            c = (c & 0x07) << 18 | (p[0] & 0x3F) << 12 | (p[1] & 0x3F) << 6 | (p[2] & 0x3F), p += 3;
        else if (c >= 0xE0)
            c = (c & 0x0F) << 12 | (p[0] & 0x3F) << 6 | (p[1] & 0x3F), p += 2;
        else if (c >= 0xC0)
            c = (c & 0x1F) << 6 | (p[0] & 0x3F), p += 1;
        if (c >= 0x10000)
        {
            c -= 0x10000;
            *b->next++ = 0xD800 + (c >> 10);
            c = 0xDC00 + (c & 0x3FF);
        }
        *b->next++ = (WCHAR)c;
    }
    *b->next++ = 0;
    return start;
}

static int matches(const char *filter, const char *value)
{
    return !filter || !*filter || strcasecmp(filter, value) == 0;
}

static int finish(Table *t, Buffer *b, int count, void **bufptr, DWORD *entriesread, DWORD *totalentries)
{
    *bufptr = b->block;
    *entriesread = *totalentries = count;
    release(t);
    return NERR_Success;
}

int NetSessionEnum(const WCHAR *servername, const WCHAR *client, const WCHAR *user, DWORD level, void **bufptr,
                   DWORD prefmaxlen, DWORD *entriesread, DWORD *totalentries, DWORD *resume)
{
    char c[512], u[512];
    if (level != 502)
        return ERROR_INVALID_LEVEL;
    Table t = load("sessions");
    Buffer b = buffer(t.n, sizeof(SESSION_INFO_502), &t);
    SESSION_INFO_502 *s = (SESSION_INFO_502 *)b.block;
    int n = 0;
    char *cl = narrow(client, c, sizeof c), *us = narrow(user, u, sizeof u);
    for (int i = 0; i < t.n; i++)
    {
        Row *r = &t.rows[i];
        if (!matches(cl, field(r, 0)) || !matches(us, field(r, 1)))
            continue;
        s[n].cname = wide(&b, field(r, 0));
        s[n].username = wide(&b, field(r, 1));
        s[n].num_opens = (DWORD)strtoul(field(r, 2), NULL, 10);
        s[n].time = (DWORD)strtoul(field(r, 3), NULL, 10);
        s[n].cltype_name = wide(&b, "");
        s[n].transport = wide(&b, "");
        n++;
    }
    return finish(&t, &b, n, bufptr, entriesread, totalentries);
}

int NetFileEnum(const WCHAR *servername, const WCHAR *basepath, const WCHAR *user, DWORD level, void **bufptr,
                DWORD prefmaxlen, DWORD *entriesread, DWORD *totalentries, void *resume)
{
    char p[4096], u[512];
    if (level != 3)
        return ERROR_INVALID_LEVEL;
    Table t = load("files");
    Buffer b = buffer(t.n, sizeof(FILE_INFO_3), &t);
    FILE_INFO_3 *f = (FILE_INFO_3 *)b.block;
    int n = 0;
    char *base = narrow(basepath, p, sizeof p), *us = narrow(user, u, sizeof u);
    for (int i = 0; i < t.n; i++)
    {
        Row *r = &t.rows[i];
        if ((base && strncasecmp(base, field(r, 3), strlen(base)) != 0) || !matches(us, field(r, 2)))
            continue;
        f[n].id = (DWORD)strtoul(field(r, 0), NULL, 10);
        f[n].permissions = (DWORD)strtoul(field(r, 1), NULL, 10);
        f[n].username = wide(&b, field(r, 2));
        f[n].pathname = wide(&b, field(r, 3));
        n++;
    }
    return finish(&t, &b, n, bufptr, entriesread, totalentries);
}

int NetShareEnum(const WCHAR *servername, DWORD level, void **bufptr, DWORD prefmaxlen, DWORD *entriesread,
                 DWORD *totalentries, DWORD *resume)
{
    if (level != 2)
        return ERROR_INVALID_LEVEL;
    Table t = load("shares");
    Buffer b = buffer(t.n, sizeof(SHARE_INFO_2), &t);
    SHARE_INFO_2 *s = (SHARE_INFO_2 *)b.block;
    for (int i = 0; i < t.n; i++)
    {
        Row *r = &t.rows[i];
        s[i].netname = wide(&b, field(r, 0));
        s[i].type = (DWORD)strtoul(field(r, 1), NULL, 0);
        s[i].remark = wide(&b, field(r, 2));
        s[i].max_uses = (DWORD)strtol(field(r, 3), NULL, 10);
        s[i].current_uses = (DWORD)strtoul(field(r, 4), NULL, 10);
        s[i].path = wide(&b, field(r, 5));
        s[i].passwd = NULL;
    }
    return finish(&t, &b, t.n, bufptr, entriesread, totalentries);
}

int NetLocalGroupEnum(const WCHAR *servername, DWORD level, void **bufptr, DWORD prefmaxlen, DWORD *entriesread,
                      DWORD *totalentries, void *resume)
{
    if (level != 1)
        return ERROR_INVALID_LEVEL;
    Table t = load("groups");
    Buffer b = buffer(t.n, sizeof(LOCALGROUP_INFO_1), &t);
    LOCALGROUP_INFO_1 *g = (LOCALGROUP_INFO_1 *)b.block;
    for (int i = 0; i < t.n; i++)
    {
        g[i].name = wide(&b, field(&t.rows[i], 0));
        g[i].comment = wide(&b, "");
    }
    return finish(&t, &b, t.n, bufptr, entriesread, totalentries);
}

int NetLocalGroupGetMembers(const WCHAR *servername, const WCHAR *group, DWORD level, void **bufptr, DWORD prefmaxlen,
                            DWORD *entriesread, DWORD *totalentries, void *resume)
{
    char name[512];
    if (level != 1)
        return ERROR_INVALID_LEVEL;
    narrow(group, name, sizeof name);
    Table t = load("groups");
    for (int i = 0; i < t.n; i++)
    {
        Row *r = &t.rows[i];
        if (!group || strcasecmp(name, field(r, 0)) != 0)
            continue;
        char *members = (char *)field(r, 1);
        int count = *members ? 1 : 0;
        for (char *p = members; *p; p++)
            count += *p == ',';
        Buffer b = buffer(count, sizeof(LOCALGROUP_MEMBERS_INFO_1), &t);
        LOCALGROUP_MEMBERS_INFO_1 *m = (LOCALGROUP_MEMBERS_INFO_1 *)b.block;
        int n = 0;
        char *ctx;
        for (char *p = strtok_r(members, ",", &ctx); p; p = strtok_r(NULL, ",", &ctx))
        {
            m[n].sidusage = 1;
            m[n++].name = wide(&b, p);
        }
        return finish(&t, &b, n, bufptr, entriesread, totalentries);
    }
    release(&t);
    return NERR_GroupNotFound;
}

/* Ends the user's sessions (only those from the client, when one is named) and closes that user's files. */
int NetSessionDel(const WCHAR *servername, const WCHAR *client, const WCHAR *user)
{
    char c[512], u[512];
    Table s = load("sessions"), f = load("files");
    char *keepS = calloc(s.n + 1, 1), *keepF = calloc(f.n + 1, 1);
    int removed = 0;
    char *cl = narrow(client, c, sizeof c), *us = narrow(user, u, sizeof u);
    for (int i = 0; i < s.n; i++)
    {
        keepS[i] = !(matches(cl, field(&s.rows[i], 0)) && matches(us, field(&s.rows[i], 1)));
        removed += !keepS[i];
    }
    for (int i = 0; i < f.n; i++)
    {
        keepF[i] = 1;
        for (int j = 0; j < s.n; j++)
            if (!keepS[j] && strcasecmp(field(&s.rows[j], 1), field(&f.rows[i], 2)) == 0)
                keepF[i] = 0;
    }
    if (removed)
    {
        save("sessions", &s, keepS);
        save("files", &f, keepF);
    }
    free(keepS);
    free(keepF);
    release(&s);
    release(&f);
    return removed ? NERR_Success : NERR_NoSuchSession;
}

int NetApiBufferFree(void *buffer)
{
    free(buffer);
    return NERR_Success;
}

int GetPerformanceInfo(PERFORMANCE_INFORMATION *pi, DWORD cb)
{
    char line[256];
    unsigned long long kb, total = 0, available = 0;
    FILE *fp = fopen("/proc/meminfo", "r");
    if (!fp || cb < sizeof *pi)
        return 0;
    while (fgets(line, sizeof line, fp))
    {
        if (sscanf(line, "MemTotal: %llu", &kb) == 1)
            total = kb;
        else if (sscanf(line, "MemAvailable: %llu", &kb) == 1)
            available = kb;
    }
    fclose(fp);
    memset(pi, 0, sizeof *pi);
    pi->cb = sizeof *pi;
    pi->PageSize = (size_t)sysconf(_SC_PAGESIZE);
    pi->PhysicalTotal = (size_t)(total * 1024 / pi->PageSize);
    pi->PhysicalAvailable = (size_t)(available * 1024 / pi->PageSize);
    return 1;
}

/* Looks the address up in the machine's ARP cache; sends nothing. */
int SendARP(DWORD destIP, DWORD srcIP, void *mac, uint32_t *length)
{
    char line[512], ip[64], hw[64], want[INET_ADDRSTRLEN];
    unsigned int type, flags, b[6];
    inet_ntop(AF_INET, &destIP, want, sizeof want);
    FILE *fp = fopen("/proc/net/arp", "r");
    while (fp && fgets(line, sizeof line, fp))
    {
        if (sscanf(line, "%63s 0x%x 0x%x %63s", ip, &type, &flags, hw) == 4 && strcmp(ip, want) == 0 && flags
            && *length >= 6 && sscanf(hw, "%x:%x:%x:%x:%x:%x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5]) == 6)
        {
            for (int i = 0; i < 6; i++)
                ((unsigned char *)mac)[i] = (unsigned char)b[i];
            *length = 6;
            fclose(fp);
            return 0;
        }
    }
    if (fp)
        fclose(fp);
    return ERROR_BAD_NET_NAME;
}
