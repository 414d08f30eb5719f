namespace Project_AutoPoint.BussinesOject
{
    /// <summary>
    /// The score list stored for one page of a class's score sheet.
    /// </summary>
    public class LmhDiemObject
    {
        public int idLMH { get; set; }
        public int No { get; set; }
        public string ListDiem { get; set; }
    }
}
