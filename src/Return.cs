namespace CardPrinterTest
{
    /// <summary>
    /// The printer library's status codes: its calls return 1 on success and 0 on failure.
    /// </summary>
    enum Return
    {
        Fail = 0,
        Success = 1
    }
}
