/*
 * Stand-in for the vendor's native licence check (RegCheck.dll). It always refuses: no name or
 * code is ever accepted here, so the program runs unregistered (its trial path).
 */
#include <stdlib.h>
#include <string.h>

typedef struct {
    const char *companyName;
    const char *productName;
    const char *userName;
    const char *md5LicenseCode;
} RegistrationInfo;

int checkRegCode(RegistrationInfo *info)
{
    if (info == NULL || info->userName == NULL || !info->userName[0] || info->md5LicenseCode == NULL || !info->md5LicenseCode[0])
        return 10002;
    return 10001;
}

/* The returned string is malloc'ed: the caller (Mono's marshaller) frees it. */
char *getErrorInfo(int errNo, const char *errInfo)
{
    (void)errInfo;
    switch (errNo) {
    case 10001: return strdup("The registration code is invalid.");
    case 10002: return strdup("The software is not registered.");
    default: return strdup("Registration failed.");
    }
}
