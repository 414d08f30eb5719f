namespace Project_AutoPoint.DataAccess.Entities {
    
    
    public class LoadToPrint {
        
        private class tbSinhVienDataTable {
        }
        
        private class tbLmhPrintDataTable {
        }
    }
}
