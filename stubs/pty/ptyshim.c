/*
 * Stand-in for a serial port's modem lines on a pseudo-terminal, loaded with LD_PRELOAD.
 * Mono's SerialPort.Open asks for the modem lines (TIOCMGET), which a pty does not have; the kernel
 * answers ENOTTY and the open fails. Here a pty answers "no lines set" and accepts line changes,
 * so the program's SerialPort opens one end of a socat pair. Every other call goes to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list args;
	void *argument;
	int result;

	va_start(args, request);
	argument = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	result = real_ioctl(fd, request, argument);
	if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET)
			*(int *)argument = 0;
		result = 0;
	}
	return result;
}
