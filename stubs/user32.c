/* Stand-in for Windows' user32 off Windows: GetClassLongA and SetClassLongA, as Form1_Load calls
   them for the drop shadow. Mono loads it as libuser32.so from the program's folder. A value is
   kept for each window handle and index; SetClassLongA returns the one before, as Windows does. */
#define SLOTS 256

static struct { int hwnd, index, value; } slots[SLOTS];
static int used;

static int *find(int hwnd, int index)
{
    for (int i = 0; i < used; i++)
        if (slots[i].hwnd == hwnd && slots[i].index == index)
            return &slots[i].value;
    if (used == SLOTS)
        used = 0;
    slots[used].hwnd = hwnd;
    slots[used].index = index;
    slots[used].value = 0;
    return &slots[used++].value;
}

int GetClassLongA(int hwnd, int index)
{
    return *find(hwnd, index);
}

int SetClassLongA(int hwnd, int index, int value)
{
    int *slot = find(hwnd, index);
    int previous = *slot;
    *slot = value;
    return previous;
}
