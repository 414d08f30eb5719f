/*
 * Gives the program typed access to the six tables of the local database through Entity
 * Framework's ObjectContext, plus three helpers that queue new users, course classes and students
 * for insertion. Each set is built on first use and then reused, and added objects reach the
 * database only when SaveChanges runs on this context.
 */
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

[assembly: EdmSchemaAttribute()]

namespace Project_AutoPoint.DataAccess
{
    /// <summary>
    /// The local database: the terms, course classes, students, score lists, users and units of
    /// SqlDAO.Designer.cs, read through the connection string DataEntities2 of the config file.
    /// </summary>
    public partial class DataEntities2 : ObjectContext
    {
        /// <summary>
        /// The first argument names the connection string in the config file and the second names
        /// the entity container, so both must match the model.
        /// </summary>
        public DataEntities2() : base("name=DataEntities2", "DataEntities2")
        {
        }

        public ObjectSet<tbLopMH_Diem> tbLopMH_Diem
        {
            // CreateObjectSet runs only on first use; the string must be the set's name in the
            // model, or creating the set fails.
            get { return _tbLopMH_Diem ?? (_tbLopMH_Diem = base.CreateObjectSet<tbLopMH_Diem>("tbLopMH_Diem")); }
        }
        private ObjectSet<tbLopMH_Diem> _tbLopMH_Diem;

        public ObjectSet<tbLopMonHoc> tbLopMonHocs
        {
            get { return _tbLopMonHocs ?? (_tbLopMonHocs = base.CreateObjectSet<tbLopMonHoc>("tbLopMonHocs")); }
        }
        private ObjectSet<tbLopMonHoc> _tbLopMonHocs;

        public ObjectSet<tbNamHoc> tbNamHocs
        {
            get { return _tbNamHocs ?? (_tbNamHocs = base.CreateObjectSet<tbNamHoc>("tbNamHocs")); }
        }
        private ObjectSet<tbNamHoc> _tbNamHocs;

        public ObjectSet<tbSinhVien> tbSinhViens
        {
            get { return _tbSinhViens ?? (_tbSinhViens = base.CreateObjectSet<tbSinhVien>("tbSinhViens")); }
        }
        private ObjectSet<tbSinhVien> _tbSinhViens;

        public ObjectSet<tbUser> tbUses
        {
            // The set is named tbUses although it holds tbUser entities, and AddTotbUses uses the
            // same name.
            get { return _tbUses ?? (_tbUses = base.CreateObjectSet<tbUser>("tbUses")); }
        }
        private ObjectSet<tbUser> _tbUses;

        public ObjectSet<Univesity> Univesities
        {
            get { return _Univesities ?? (_Univesities = base.CreateObjectSet<Univesity>("Univesities")); }
        }
        private ObjectSet<Univesity> _Univesities;

        public void AddTotbUses(tbUser tbUser)
        {
            base.AddObject("tbUses", tbUser);
        }

        public void AddTotbLopMonHocs(tbLopMonHoc tbLopMonHoc)
        {
            base.AddObject("tbLopMonHocs", tbLopMonHoc);
        }

        public void AddTotbSinhViens(tbSinhVien tbSinhVien)
        {
            base.AddObject("tbSinhViens", tbSinhVien);
        }
    }
}
