/*
 * Stand-in for Windows' Simple MAPI (MAPI32.DLL), i.e. the mail client the program hands a
 * message to. Only MAPISendMail is provided, the one function the MAPI class (SYVOVEL) calls.
 * Instead of showing a mail window it writes the message it is handed (recipients, subject,
 * body, attachment paths) as a text file into the outbox folder and returns SUCCESS_SUCCESS.
 * Outbox folder: $MAPI_OUTBOX if set, else <temp folder>/mapi-outbox ($TMPDIR or /tmp);
 * it is created when missing. One file per message: mail_<seconds>_<pid>_<n>.txt.
 * Built with gcc into libMAPI32.DLL.so next to the program (SYVOVEL.csproj).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>

typedef uint32_t ULONG;

typedef struct {
    ULONG ulReserved;
    ULONG ulRecipClass;
    char *lpszName;
    char *lpszAddress;
    ULONG ulEIDSize;
    void *lpEntryID;
} MapiRecipDesc;

typedef struct {
    ULONG ulReserved;
    ULONG flFlags;
    ULONG nPosition;
    char *lpszPathName;
    char *lpszFileName;
    void *lpFileType;
} MapiFileDesc;

typedef struct {
    ULONG ulReserved;
    char *lpszSubject;
    char *lpszNoteText;
    char *lpszMessageType;
    char *lpszDateReceived;
    char *lpszConversationID;
    ULONG flFlags;
    MapiRecipDesc *lpOriginator;
    ULONG nRecipCount;
    MapiRecipDesc *lpRecips;
    ULONG nFileCount;
    MapiFileDesc *lpFiles;
} MapiMessage;

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2
#define MAPI_E_INVALID_MESSAGE 17
#define MAPI_DIALOG 0x8

static const char *s(const char *p) { return p ? p : ""; }

ULONG MAPISendMail(uintptr_t lhSession, uintptr_t ulUIParam, MapiMessage *msg, ULONG flFlags, ULONG ulReserved)
{
    static int counter = 0;
    const char *kinds[] = { "From", "To", "Cc", "Bcc" };
    char dir[4096], path[4200];
    const char *env = getenv("MAPI_OUTBOX");
    FILE *f;
    ULONG i;

    if (!msg)
        return MAPI_E_INVALID_MESSAGE;
    if (env && *env)
        snprintf(dir, sizeof dir, "%s", env);
    else
        snprintf(dir, sizeof dir, "%s/mapi-outbox", getenv("TMPDIR") && *getenv("TMPDIR") ? getenv("TMPDIR") : "/tmp");
    mkdir(dir, 0777);
    snprintf(path, sizeof path, "%s/mail_%ld_%d_%d.txt", dir, (long)time(NULL), (int)getpid(), ++counter);
    f = fopen(path, "w");
    if (!f)
        return MAPI_E_FAILURE;
    for (i = 0; i < msg->nRecipCount; i++) {
        MapiRecipDesc *r = &msg->lpRecips[i];
        fprintf(f, "%s: %s <%s>\n", r->ulRecipClass < 4 ? kinds[r->ulRecipClass] : "To", s(r->lpszName), s(r->lpszAddress));
    }
    fprintf(f, "Subject: %s\n", s(msg->lpszSubject));
    for (i = 0; i < msg->nFileCount; i++)
        fprintf(f, "Attachment: %s\n", s(msg->lpFiles[i].lpszPathName));
    fprintf(f, "Dialog: %s\n\n%s\n", (flFlags & MAPI_DIALOG) ? "yes" : "no", s(msg->lpszNoteText));
    return fclose(f) == 0 ? SUCCESS_SUCCESS : MAPI_E_FAILURE;
}
