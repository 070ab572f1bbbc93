namespace FreeMmr.My
{
    // The Visual Basic "My" object that the converted code calls.
    internal static class MyProject
    {
        public static readonly Microsoft.VisualBasic.Devices.Computer Computer = new Microsoft.VisualBasic.Devices.Computer();
    }
}
