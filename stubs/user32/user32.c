/*
 * Stand-in for Windows' User32.dll (not Windows code): the one call MrBuggy makes,
 * FindWindow(class, title), done for real over Xlib. It walks the X window tree from the
 * root and returns the id of the first window whose name equals the title, or 0.
 * The class name is not used. Built as libUser32.dll.so beside MrBuggy.exe, where Mono finds it.
 */
#include <X11/Xlib.h>
#include <string.h>

static Window find(Display *display, Window window, const char *title)
{
    char *name = NULL;
    Window root, parent, *children = NULL, found = 0;
    unsigned int count, i;

    if (XFetchName(display, window, &name) && name) {
        if (strcmp(name, title) == 0)
            found = window;
        XFree(name);
    }
    if (!found && XQueryTree(display, window, &root, &parent, &children, &count)) {
        for (i = 0; i < count && !found; i++)
            found = find(display, children[i], title);
        if (children)
            XFree(children);
    }
    return found;
}

void *FindWindow(const char *className, const char *windowName)
{
    Display *display;
    Window found;

    (void)className;
    if (!windowName || !(display = XOpenDisplay(NULL)))
        return 0;
    found = find(display, DefaultRootWindow(display), windowName);
    XCloseDisplay(display);
    return (void *)found;
}
