namespace Project_AutoPoint.BussinesOject
{
    /// <summary>
    /// A term: its id and its display name.
    /// </summary>
    public class yearObject
    {
        public string idNamhoc { get; set; }
        public string year { get; set; }
    }
}
