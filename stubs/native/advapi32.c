/* Stand-in for Windows advapi32.dll (built as libadvapi32.so beside the exes). Plain stand-ins for
   the token-privilege calls 007 makes before ExitWindowsEx (its kernel32 GetCurrentProcess is in
   kernel32.c): a process token handle, the shutdown privilege's LUID, and the adjustment all
   succeed, nothing changes on this machine. RegSetValue (declared by 007, EntryPoint
   "RegSetValue") is not called by any job: Mono's registry serves the RegistryKey calls. */
#include <stdint.h>
#include <string.h>
#include <strings.h>

int OpenProcessToken(intptr_t process, int access, intptr_t *token)
{
	if (!token) return 0;
	*token = 0x70C;
	return 1;
}

int LookupPrivilegeValue(const char *host, const char *name, int64_t *luid)
{
	/* Windows' well-known LUIDs of the privileges asked for */
	if (!name || !luid) return 0;
	if (strcasecmp(name, "SeShutdownPrivilege") == 0) *luid = 19;
	else if (strcasecmp(name, "SeRemoteShutdownPrivilege") == 0) *luid = 24;
	else return 0;
	return 1;
}

int AdjustTokenPrivileges(intptr_t token, int disableAll, void *newState, int len, void *prev, void *retLen)
{
	return token != 0;
}
