/*
 * Stand-in for the four user32.dll calls of OBIR's OBIRWinAPI (Mono has no user32). The Flash
 * player stand-in is a plain control with no native child window, so the enumeration finds no
 * window, and nothing is ever subclassed.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c   (done by 009's OBIR.csproj into out/)
 */
#include <stdint.h>

typedef int (*enum_proc)(intptr_t hwnd, intptr_t lparam);

/* No child windows: the callback is never called; TRUE as the enumeration "completed". */
int EnumChildWindows(intptr_t parent, enum_proc proc, intptr_t lparam) { return 1; }

/* No window has a class name here: 0 characters copied. */
int GetClassName(intptr_t hwnd, char *name, int max) { if (name && max > 0) name[0] = 0; return 0; }

/* No window procedure to replace: 0, as for a failed call. */
intptr_t SetWindowLong(intptr_t hwnd, int index, intptr_t value) { return 0; }

int CallWindowProc(intptr_t prev, intptr_t hwnd, unsigned int msg, intptr_t wparam, intptr_t lparam) { return 0; }

/* 014's ExcelPresentation.PrintPresentation: no native window exists under Mono, so every handle
   names none and each call fails as user32's does for such a handle. */
int GetWindowLong(intptr_t hwnd, int index) { return 0; }
int SetWindowPos(intptr_t hwnd, intptr_t after, int x, int y, int cx, int cy, unsigned int flags) { return 0; }
int SetForegroundWindow(intptr_t hwnd) { return 0; }
