/*
 * Stand-in helper for the serial side of the signal generator stand-in, not part of the program.
 * Mono's SerialPort reads and sets the modem lines (TIOCMGET / TIOCMSET), which a pseudo-terminal
 * does not have, so Open fails with ENOTTY. Loaded with LD_PRELOAD, this ioctl() answers those
 * two requests with success when the real call fails with ENOTTY; everything else passes through.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
  static int (*realIoctl)(int, unsigned long, ...) = 0;
  va_list args;
  void *argument;
  int result;

  va_start(args, request);
  argument = va_arg(args, void *);
  va_end(args);
  if (!realIoctl)
  {
    realIoctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
  }
  result = realIoctl(fd, request, argument);
  if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET))
  {
    if (request == TIOCMGET)
    {
      *(int *)argument = 0;
    }
    errno = 0;
    return 0;
  }
  return result;
}
