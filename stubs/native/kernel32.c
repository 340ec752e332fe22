/* Stand-in for the one kernel32.dll function the program calls (Module1.GetLastError) under Mono. */
int GetLastError(void)
{
    return 0;
}
