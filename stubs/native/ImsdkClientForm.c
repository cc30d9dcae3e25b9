/* Placeholder until the IM helper program is written. */
int main(void) { return 0; }
