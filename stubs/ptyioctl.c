/* ptyioctl.c: LD_PRELOAD helper for the PLC stand-in (stubs/plcstub.py), not part of PltSim.
 * Mono's SerialPort.Open sets and reads the modem lines (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC),
 * which a pseudo-terminal does not have, so Open fails there with ENOTTY. This library answers
 * those four requests with success on a pty (/dev/pts/N), so PltSim can open ./COM1 linked to
 * the stand-in's pty. Everything else goes to the real ioctl.
 * Build: gcc -shared -fPIC -o bin/ptyioctl.so stubs/ptyioctl.c -ldl  (test.sh does this)
 * Use:   LD_PRELOAD=$PWD/bin/ptyioctl.so mono bin/Debug/net48/PltSim.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int rc;
	char name[64];

	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	rc = real(fd, req, arg);
	if (rc == -1 && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)
	    && ttyname_r(fd, name, sizeof name) == 0 && strncmp(name, "/dev/pts/", 9) == 0) {
		if (req == TIOCMGET)
			*(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		errno = 0;
		return 0;
	}
	return rc;
}
