/* Stand-in for the CV16 register setting tool library CV16ST.dll (the maker's, not served
 * anywhere): stores, the active store, register models, the memory card layout, the program file
 * with the tax settings and the import of card reports, all kept in plain files and computed from
 * them. Only the functions CV16MFCCS calls for ValdeMex are here. Layouts: stubs/README.md. */
#include "ini.h"
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <fcntl.h>
#include <sys/stat.h>

#define PATHLEN 260
#define ENV_INI "/usr/share/DORDARIO/ECRCV16/ECRCV16.ini"
#define PGM_FILE "F092.PGM"

/* The fixed table of register models. */
static const struct model { int type; const char *ident, *view; int code; } models[] = {
    { 1, "TE400", "TE-400", 274 },
    { 2, "TE2700", "TE-2700", 294 },
    { 3, "TK400", "TK-400", 295 },
};
#define MODEL_COUNT (int)(sizeof models / sizeof models[0])

static int evvelia_mode;

static const struct model *model_of_type(int type)
{
    for (int i = 0; i < MODEL_COUNT; i++)
        if (models[i].type == type) return &models[i];
    return NULL;
}

static const struct model *model_of_ident(const char *ident)
{
    for (int i = 0; i < MODEL_COUNT; i++)
        if (ident && strcmp(models[i].ident, ident) == 0) return &models[i];
    return NULL;
}

/* Makes the folder and any missing parents. */
static void mkdirs(const char *dir)
{
    char p[PATHLEN];
    snprintf(p, sizeof p, "%s", dir);
    for (char *c = p + 1; *c; c++)
        if (*c == '/') { *c = 0; mkdir(p, 0755); *c = '/'; }
    mkdir(p, 0755);
}

static void copy_out(char *out, int size, const char *s)
{
    if (out && size > 0) snprintf(out, size, "%s", s);
}

/* The ECR data folder: [SYSTEM] EcrDatasFolder of the CV16 environment file, else ~/DORDARIO/ECRDatas. */
static void data_root(char *out, size_t n)
{
    char v[PATHLEN] = "";
    if (ini_get(ENV_INI, "SYSTEM", "EcrDatasFolder", v, sizeof v) && v[0])
        ini_path(v, out, n);
    else
        snprintf(out, n, "%s/DORDARIO/ECRDatas", getenv("HOME") ? getenv("HOME") : ".");
    mkdirs(out);
}

static void stores_ini(char *out, size_t n)
{
    char root[PATHLEN];
    data_root(root, sizeof root);
    snprintf(out, n, "%s/STORES.ini", root);
}

static int store_count(void)
{
    char ini[PATHLEN], v[32];
    stores_ini(ini, sizeof ini);
    return ini_get(ini, "STORES", "Count", v, sizeof v) ? atoi(v) : 0;
}

/* Model and name of store no (1 .. count); NULL when there is no such store. */
static const struct model *store_model(int no, char *name, size_t n)
{
    char ini[PATHLEN], sec[32], v[PATHLEN];
    if (no < 1 || no > store_count()) return NULL;
    stores_ini(ini, sizeof ini);
    snprintf(sec, sizeof sec, "STORE%d", no);
    if (name) {
        name[0] = 0;
        ini_get(ini, sec, "Name", name, n);
    }
    return ini_get(ini, sec, "Type", v, sizeof v) ? model_of_type(atoi(v)) : NULL;
}

/* The active store sits in the user registry (Mono keeps it as XML files): CURRENTSTORE of the
 * HANJOKAIKEI key in accounting mode, of the ECRCV16 key otherwise. */
static void registry_file(char *out, size_t n)
{
    char dir[PATHLEN];
    snprintf(dir, sizeof dir, "%s/.mono/registry/CurrentUser/software/dordario/%s/system",
             getenv("HOME") ? getenv("HOME") : ".", evvelia_mode ? "hanjokaikei" : "ecrcv16");
    mkdirs(dir);
    snprintf(out, n, "%s/values.xml", dir);
}

static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *s = calloc(n + 1, 1);
    n = fread(s, 1, n, f);
    fclose(f);
    return s;
}

int GetActiveStoreNo(void)
{
    char file[PATHLEN];
    registry_file(file, sizeof file);
    char *xml = read_all(file);
    int no = 0;
    char *v = xml ? strstr(xml, "name=\"CURRENTSTORE\"") : NULL;
    if (v && (v = strchr(v, '>'))) no = atoi(v + 1);
    free(xml);
    if (no >= 1 && no <= store_count()) return no;
    return store_count() > 0 ? 1 : 0;
}

int SetActiveStoreNo(int no)
{
    if (no < 1 || no > store_count()) return 0;
    char file[PATHLEN];
    registry_file(file, sizeof file);
    char *xml = read_all(file);
    if (!xml || !strstr(xml, "</values>")) { free(xml); xml = strdup("<values>\n</values>\n"); }
    char *out = malloc(strlen(xml) + 128);
    char *v = strstr(xml, "name=\"CURRENTSTORE\"");
    char *start = v ? strchr(v, '>') : NULL, *end = start ? strstr(start, "</value>") : NULL;
    if (start && end)
        sprintf(out, "%.*s%d%s", (int)(start + 1 - xml), xml, no, end);
    else {
        char *close = strstr(xml, "</values>");
        sprintf(out, "%.*s<value name=\"CURRENTSTORE\"\ntype=\"string\">%d</value>\n%s", (int)(close - xml), xml, no, close);
    }
    FILE *f = fopen(file, "wb");
    if (f) { fputs(out, f); fclose(f); }
    free(out);
    free(xml);
    return f != NULL;
}

/* The active store's own folder under the ECR data folder. */
static void store_dir(int no, char *out, size_t n)
{
    char root[PATHLEN];
    data_root(root, sizeof root);
    if (no < 1) { snprintf(out, n, "%s", root); return; }
    snprintf(out, n, "%s/STORE%d", root, no);
    mkdir(out, 0755);
}

int GetEcrDatasFolderOfCurrentPath(char *out, int length)
{
    char dir[PATHLEN];
    store_dir(GetActiveStoreNo(), dir, sizeof dir);
    copy_out(out, length, dir);
    return 1;
}

int GetXZReportPath(char *out, int size)
{
    char dir[PATHLEN];
    store_dir(GetActiveStoreNo(), dir, sizeof dir);
    strncat(dir, "/XZ", sizeof dir - strlen(dir) - 1);
    mkdir(dir, 0755);
    copy_out(out, size, dir);
    return 1;
}

int GetStoreCnt(void)
{
    return store_count();
}

int AddNewMachineStoreInfo(int machineType)
{
    const struct model *m = model_of_type(machineType);
    if (!m) return 0;
    char ini[PATHLEN], sec[32], v[32];
    int no = store_count() + 1;
    stores_ini(ini, sizeof ini);
    snprintf(sec, sizeof sec, "STORE%d", no);
    char name[PATHLEN];
    snprintf(name, sizeof name, "店舗%d", no);
    snprintf(v, sizeof v, "%d", m->type);
    ini_set(ini, sec, "Name", name);
    ini_set(ini, sec, "Type", v);
    snprintf(v, sizeof v, "%d", no);
    return ini_set(ini, "STORES", "Count", v);
}

int GetRegisterInfoCount(void)
{
    return MODEL_COUNT;
}

void GetRegisterInfoFromIndex(int index, int *type, char *ident, char *view, int *code)
{
    if (index < 0 || index >= MODEL_COUNT) return;
    *type = models[index].type;
    copy_out(ident, PATHLEN, models[index].ident);
    copy_out(view, PATHLEN, models[index].view);
    *code = models[index].code;
}

/* A negative index means the active store. */
int GetRegisterInfoOfStore(void *hwnd, const char *drive, int *index, int *storeNo, int *type,
                           char *ident, char *view, char *storeName)
{
    (void)hwnd; (void)drive;
    int no = *index < 0 ? GetActiveStoreNo() : *index + 1;
    char name[PATHLEN];
    const struct model *m = store_model(no, name, sizeof name);
    if (!m) return 0;
    *index = no - 1;
    *storeNo = no;
    *type = m->type;
    copy_out(ident, PATHLEN, m->ident);
    copy_out(view, PATHLEN, m->view);
    copy_out(storeName, PATHLEN, name);
    return 1;
}

/* The memory card is a folder: <card>/<model identifier>/XZ/<YYYY>/<MM>/Z00?_*.CSV and the
 * model's program file <card>/<model identifier>/F092.PGM. */
static void card_path(const char *drive, const struct model *m, const char *leaf, char *out, size_t n)
{
    char card[PATHLEN];
    ini_path(drive ? drive : "", card, sizeof card);
    size_t len = strlen(card);
    while (len > 1 && card[len - 1] == '/') card[--len] = 0;
    snprintf(out, n, "%s/%s/%s", card, m->ident, leaf);
}

int GetXZSDFolderPathFromSDCard(const char *ident, const char *drive, char *xzPath, char *pgmPath)
{
    const struct model *m = model_of_ident(ident);
    if (!m) return 0;
    char p[PATHLEN];
    card_path(drive, m, "XZ", p, sizeof p);
    copy_out(xzPath, PATHLEN, p);
    card_path(drive, m, PGM_FILE, p, sizeof p);
    copy_out(pgmPath, PATHLEN, p);
    return 1;
}

/* leaf of the card folder of store storeNo's model; 0 for an unknown store. */
static int store_card_path(const char *drive, int storeNo, const char *leaf, char *out, int count)
{
    const struct model *m = store_model(storeNo, NULL, 0);
    if (!m) return 0;
    char p[PATHLEN];
    card_path(drive, m, leaf, p, sizeof p);
    copy_out(out, count, p);
    return 1;
}

int GetSDCardXZFolderPath(const char *drive, char *out, int count, int storeNo)
{
    return store_card_path(drive, storeNo, "XZ", out, count);
}

int GetAutoPgmSDFilePath(const char *drive, char *out, int count, int storeNo)
{
    return store_card_path(drive, storeNo, PGM_FILE, out, count);
}

int GetMachineCodeNo(const char *pgmPath)
{
    char v[32];
    return ini_get(pgmPath, "PGM", "MachineCode", v, sizeof v) ? atoi(v) : -1;
}

int IsMacthMachineOfPGM(int storeNo, const char *ident, const char *pgmPath)
{
    const struct model *m = store_model(storeNo, NULL, 0);
    return m && ident && strcmp(m->ident, ident) == 0 && GetMachineCodeNo(pgmPath) == m->code;
}

/* The active store's program file on the card, when it exists. */
static int active_pgm(const char *drive, char *out, size_t n)
{
    const struct model *m = store_model(GetActiveStoreNo(), NULL, 0);
    struct stat st;
    if (!m) return 0;
    card_path(drive, m, PGM_FILE, out, n);
    return stat(out, &st) == 0;
}

int ReadPgmFileAndTaxInfoFromValdeMex(void *hwnd, const char *drive,
                                      uint32_t *rate1, uint32_t *rate2, uint32_t *rate3, uint32_t *rate4,
                                      uint32_t *type1, uint32_t *type2, uint32_t *type3, uint32_t *type4,
                                      char *timeStamp)
{
    (void)hwnd;
    char pgm[PATHLEN], key[16], v[64];
    if (!active_pgm(drive, pgm, sizeof pgm)) return 0;
    uint32_t *rates[] = { rate1, rate2, rate3, rate4 }, *types[] = { type1, type2, type3, type4 };
    for (int i = 0; i < 4; i++) {
        snprintf(key, sizeof key, "Rate%d", i + 1);
        *rates[i] = ini_get(pgm, "TAX", key, v, sizeof v) ? strtoul(v, NULL, 10) : 0;
        snprintf(key, sizeof key, "Type%d", i + 1);
        *types[i] = ini_get(pgm, "TAX", key, v, sizeof v) ? strtoul(v, NULL, 10) : 0;
    }
    v[0] = 0;
    ini_get(pgm, "PGM", "TimeStamp", v, sizeof v);
    copy_out(timeStamp, PATHLEN, v);
    return 1;
}

void GetFunctionCodes(const char *drive, char *receipt, char *payment)
{
    char pgm[PATHLEN], v[1024] = "";
    copy_out(receipt, 1024, "");
    copy_out(payment, 1024, "");
    if (!active_pgm(drive, pgm, sizeof pgm)) return;
    if (ini_get(pgm, "FUNCTION", "Receipt", v, sizeof v)) copy_out(receipt, 1024, v);
    if (ini_get(pgm, "FUNCTION", "Payment", v, sizeof v)) copy_out(payment, 1024, v);
}

/* Copies the files of src into dst (recursively), keeping files already there and the file times. */
static void copy_tree(const char *src, const char *dst)
{
    DIR *d = opendir(src);
    struct dirent *e;
    if (!d) return;
    mkdir(dst, 0755);
    while ((e = readdir(d))) {
        char from[PATHLEN * 2], to[PATHLEN * 2];
        struct stat st, st2;
        if (e->d_name[0] == '.') continue;
        snprintf(from, sizeof from, "%s/%s", src, e->d_name);
        snprintf(to, sizeof to, "%s/%s", dst, e->d_name);
        if (stat(from, &st) != 0) continue;
        if (S_ISDIR(st.st_mode)) { copy_tree(from, to); continue; }
        if (stat(to, &st2) == 0) continue;
        FILE *in = fopen(from, "rb"), *out = in ? fopen(to, "wb") : NULL;
        char buf[8192];
        size_t n;
        while (out && (n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, out);
        if (in) fclose(in);
        if (out) {
            fclose(out);
            struct timespec times[2] = { st.st_atim, st.st_mtim };
            utimensat(AT_FDCWD, to, times, 0);
        }
    }
    closedir(d);
}

void ImportSDCardDataFromValdeMex(void *hwnd, const char *drive)
{
    (void)hwnd;
    const struct model *m = store_model(GetActiveStoreNo(), NULL, 0);
    if (!m) return;
    char src[PATHLEN], dst[PATHLEN];
    card_path(drive, m, "XZ", src, sizeof src);
    GetXZReportPath(dst, sizeof dst);
    copy_tree(src, dst);
}

void ShowErrorMessageBox(void *hwnd, int no, const char *text)
{
    (void)hwnd;
    fprintf(stderr, "CV16ST error %d: %s\n", no, text ? text : "");
}

void SetEvveliaKaikeiMode(void *hwnd)
{
    (void)hwnd;
    evvelia_mode = 1;
}
