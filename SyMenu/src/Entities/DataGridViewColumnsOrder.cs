namespace SyMenu
{
    /// <summary>
    /// Column indexes of the SPS programs grid, in the order FormSPSMain.InitDataGridView adds
    /// them.
    /// </summary>
    public static class DataGridViewColumnsOrder
    {
        public const int DisplayIcon = 0;
        public const int ProgramFullName = 1;
        public const int Category = 2;
        public const int ReleasedDate = 3;
        public const int Version = 4;
        public const int Size = 5;
        public const int Status = 6;
        public const int IsChecked = 7;
    }
}
