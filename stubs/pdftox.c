/*
 * Stand-in for the vendor's native PDFtoX.dll and PDFtoXPD.dll, which can't be had here.
 * The build compiles this one file twice, into libPDFtoX.so and libPDFtoXPD.so, so that Mono
 * finds them for DllImport("PDFtoX.dll") and DllImport("PDFtoXPD.dll"). Only the members that
 * the program calls are here: OpenPDF, ClosePDF, GetPageNum and ExportJPG. The work is handed
 * on to Debian's poppler-utils: pdfinfo reads a file, pdftoppm draws its pages as JPEG files.
 * The tools are run with an argument list, never through a shell.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/types.h>
#include <sys/wait.h>

#define MAX_OPEN 64

typedef int (*CB_PROGRESS)(int nMin, int nMax, int nCur);

typedef struct
{
    char *file;
    char *pwd;
    int pages;
} OpenFile;

static OpenFile opened[MAX_OPEN];

/* A copy of path with each '\' read as '/'. */
static char *unix_path(const char *path)
{
    char *res = strdup(path);
    for (char *c = res; *c; c++)
        if (*c == '\\')
            *c = '/';
    return res;
}

/* Runs argv[0] with argv; its standard output goes into out (at most size - 1 bytes) when out
   is given. Returns the tool's exit code, or -1 when it could not be run. */
static int run(char *const argv[], char *out, size_t size)
{
    int fds[2];
    if (pipe(fds) != 0)
        return -1;
    pid_t pid = fork();
    if (pid < 0)
    {
        close(fds[0]);
        close(fds[1]);
        return -1;
    }
    if (pid == 0)
    {
        dup2(fds[1], STDOUT_FILENO);
        close(fds[0]);
        close(fds[1]);
        execvp(argv[0], argv);
        _exit(127);
    }
    close(fds[1]);
    size_t len = 0;
    char buf[4096];
    ssize_t n;
    while ((n = read(fds[0], buf, sizeof buf)) > 0)
    {
        if (out != NULL && len + 1 < size)
        {
            size_t take = (size_t)n < size - 1 - len ? (size_t)n : size - 1 - len;
            memcpy(out + len, buf, take);
            len += take;
        }
    }
    close(fds[0]);
    if (out != NULL)
        out[len] = '\0';
    int status;
    if (waitpid(pid, &status, 0) < 0 || !WIFEXITED(status))
        return -1;
    return WEXITSTATUS(status);
}

static OpenFile *get_open(int hPDF)
{
    if (hPDF < 1 || hPDF > MAX_OPEN || opened[hPDF - 1].file == NULL)
        return NULL;
    return &opened[hPDF - 1];
}

/* Returns a handle above 0 when pdfinfo reads the file, else 0. */
int OpenPDF(const char *szPDFFileName, const char *szPWD)
{
    if (szPDFFileName == NULL)
        return -1;
    int slot = -1;
    for (int i = 0; i < MAX_OPEN && slot < 0; i++)
        if (opened[i].file == NULL)
            slot = i;
    if (slot < 0)
        return -1;

    char *file = unix_path(szPDFFileName);
    char *pwd = szPWD != NULL && szPWD[0] != '\0' ? strdup(szPWD) : NULL;
    char *argv[] = { "pdfinfo", "-upw", pwd, file, NULL };
    if (pwd == NULL)
    {
        argv[1] = file;
        argv[2] = NULL;
    }
    char info[8192];
    const char *pages = NULL;
    if (run(argv, info, sizeof info) == 0)
        pages = strstr(info, "\nPages:");
    if (pages == NULL)
    {
        free(file);
        free(pwd);
        return 0;
    }
    opened[slot].file = file;
    opened[slot].pwd = pwd;
    opened[slot].pages = atoi(pages + strlen("\nPages:"));
    return slot + 1;
}

int ClosePDF(int hPDF)
{
    OpenFile *f = get_open(hPDF);
    if (f == NULL)
        return -1;
    free(f->file);
    free(f->pwd);
    f->file = f->pwd = NULL;
    f->pages = 0;
    return 1;
}

int GetPageNum(int hPDF)
{
    OpenFile *f = get_open(hPDF);
    return f == NULL ? -1 : f->pages;
}

/* Writes szDir + szPrefix + page + ".jpg" for each page from nFrom to nTo ("Page_" where
   szPrefix is empty) and returns the count written, or 0 or less on failure. nBit, a turn of
   the pages, is not read: the program passes 0. */
int ExportJPG(int hPDF, const char *szDir, const char *szPrefix, int dpi, int nBit,
              int nFrom, int nTo, CB_PROGRESS ProgressFun, int nJPEGLevel)
{
    (void)nBit;
    OpenFile *f = get_open(hPDF);
    if (f == NULL || szDir == NULL || nFrom < 1 || nTo > f->pages || nFrom > nTo)
        return -1;
    const char *prefix = szPrefix != NULL && szPrefix[0] != '\0' ? szPrefix : "Page_";
    char res[32], quality[32], page[16], root[4096];
    snprintf(res, sizeof res, "%d", dpi);
    snprintf(quality, sizeof quality, "quality=%d", nJPEGLevel);
    int written = 0;
    for (int p = nFrom; p <= nTo; p++)
    {
        snprintf(page, sizeof page, "%d", p);
        snprintf(root, sizeof root, "%s%s%d", szDir, prefix, p);
        char *out = unix_path(root);
        char *argv[16];
        int n = 0;
        argv[n++] = "pdftoppm";
        argv[n++] = "-jpeg";
        argv[n++] = "-jpegopt";
        argv[n++] = quality;
        argv[n++] = "-r";
        argv[n++] = res;
        argv[n++] = "-f";
        argv[n++] = page;
        argv[n++] = "-l";
        argv[n++] = page;
        argv[n++] = "-singlefile";
        if (f->pwd != NULL)
        {
            argv[n++] = "-upw";
            argv[n++] = f->pwd;
        }
        argv[n++] = f->file;
        argv[n++] = out;
        argv[n] = NULL;
        int rc = run(argv, NULL, 0);
        free(out);
        if (rc != 0)
            return written > 0 ? written : 0;
        written++;
        if (ProgressFun != NULL)
            ProgressFun(nFrom, nTo, p);
    }
    return written;
}
