/// <summary>
/// системные процедуры помощи (Form1.3.cs imports it as po and uses none of them yet)
/// </summary>
static class ts_proc
{
}
