namespace PelmeLin.DataS {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GlobalDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblVeicoliDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public GlobalDs.tblVeicoliRow AddtblVeicoliRow(string Targa, string Telaio, string VarianteVeicolo, string Categoria, string Marca, string Modello, string Motorizzazione, string CodiceMotore, int idCliente, System.DateTime DataInserimento, string Silhouette, string Periodo, int idVeicolo, string GBLLanguage, int Nazione, string Notes, string Data_Immatricolazione, string Kilometri, string DataRevisione, string Elimina, string Modifica, int Alimentazione, int carburante, int carburante2, int Tempi, int TubiScarico, bool DIS, bool Autobus, bool Direttiva_70, bool Direttiva_9439, int Normative, string Minimo, string MinimoAcc_min, string MinimoAcc_max, string Lambda, string Opacita, int idIntervento, string pathid) {
                GlobalDs.tblVeicoliRow rowtblVeicoliRow = ((GlobalDs.tblVeicoliRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Targa,
                        Telaio,
                        VarianteVeicolo,
                        Categoria,
                        Marca,
                        Modello,
                        Motorizzazione,
                        CodiceMotore,
                        idCliente,
                        DataInserimento,
                        Silhouette,
                        Periodo,
                        idVeicolo,
                        GBLLanguage,
                        Nazione,
                        Notes,
                        Data_Immatricolazione,
                        Kilometri,
                        DataRevisione,
                        Elimina,
                        Modifica,
                        Alimentazione,
                        carburante,
                        carburante2,
                        Tempi,
                        TubiScarico,
                        DIS,
                        Autobus,
                        Direttiva_70,
                        Direttiva_9439,
                        Normative,
                        Minimo,
                        MinimoAcc_min,
                        MinimoAcc_max,
                        Lambda,
                        Opacita,
                        idIntervento,
                        pathid};
                rowtblVeicoliRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowtblVeicoliRow);
                return rowtblVeicoliRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                GlobalDs.tblVeicoliDataTable cln = ((GlobalDs.tblVeicoliDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblVeicoliDataTable();
            }
            
            internal void InitVars() {
                this.columnTarga = base.Columns["Targa"];
                this.columnTelaio = base.Columns["Telaio"];
                this.columnVarianteVeicolo = base.Columns["VarianteVeicolo"];
                this.columnCategoria = base.Columns["Categoria"];
                this.columnMarca = base.Columns["Marca"];
                this.columnModello = base.Columns["Modello"];
                this.columnMotorizzazione = base.Columns["Motorizzazione"];
                this.columnCodiceMotore = base.Columns["CodiceMotore"];
                this.columnidCliente = base.Columns["idCliente"];
                this.columnDataInserimento = base.Columns["DataInserimento"];
                this.columnSilhouette = base.Columns["Silhouette"];
                this.columnPeriodo = base.Columns["Periodo"];
                this.columnidVeicolo = base.Columns["idVeicolo"];
                this.columnGBLLanguage = base.Columns["GBLLanguage"];
                this.columnNazione = base.Columns["Nazione"];
                this.columnNotes = base.Columns["Notes"];
                this.columnData_Immatricolazione = base.Columns["Data_Immatricolazione"];
                this.columnKilometri = base.Columns["Kilometri"];
                this.columnDataRevisione = base.Columns["DataRevisione"];
                this.columnElimina = base.Columns["Elimina"];
                this.columnModifica = base.Columns["Modifica"];
                this.columnAlimentazione = base.Columns["Alimentazione"];
                this.columncarburante = base.Columns["carburante"];
                this.columncarburante2 = base.Columns["carburante2"];
                this.columnTempi = base.Columns["Tempi"];
                this.columnTubiScarico = base.Columns["TubiScarico"];
                this.columnDIS = base.Columns["DIS"];
                this.columnAutobus = base.Columns["Autobus"];
                this.columnDirettiva_70 = base.Columns["Direttiva 70"];
                this.columnDirettiva_9439 = base.Columns["Direttiva 9439"];
                this.columnNormative = base.Columns["Normative"];
                this.columnMinimo = base.Columns["Minimo"];
                this.columnMinimoAcc_min = base.Columns["MinimoAcc_min"];
                this.columnMinimoAcc_max = base.Columns["MinimoAcc_max"];
                this.columnLambda = base.Columns["Lambda"];
                this.columnOpacita = base.Columns["Opacita"];
                this.columnidIntervento = base.Columns["idIntervento"];
                this.columnpathid = base.Columns["pathid"];
            }
            
            private void InitClass() {
                this.columnTarga = new global::System.Data.DataColumn("Targa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTarga);
                this.columnTelaio = new global::System.Data.DataColumn("Telaio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelaio);
                this.columnVarianteVeicolo = new global::System.Data.DataColumn("VarianteVeicolo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarianteVeicolo);
                this.columnCategoria = new global::System.Data.DataColumn("Categoria", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategoria);
                this.columnMarca = new global::System.Data.DataColumn("Marca", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMarca);
                this.columnModello = new global::System.Data.DataColumn("Modello", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModello);
                this.columnMotorizzazione = new global::System.Data.DataColumn("Motorizzazione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotorizzazione);
                this.columnCodiceMotore = new global::System.Data.DataColumn("CodiceMotore", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodiceMotore);
                this.columnidCliente = new global::System.Data.DataColumn("idCliente", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCliente);
                this.columnDataInserimento = new global::System.Data.DataColumn("DataInserimento", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataInserimento);
                this.columnSilhouette = new global::System.Data.DataColumn("Silhouette", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSilhouette);
                this.columnPeriodo = new global::System.Data.DataColumn("Periodo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeriodo);
                this.columnidVeicolo = new global::System.Data.DataColumn("idVeicolo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidVeicolo);
                this.columnGBLLanguage = new global::System.Data.DataColumn("GBLLanguage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGBLLanguage);
                this.columnNazione = new global::System.Data.DataColumn("Nazione", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNazione);
                this.columnNotes = new global::System.Data.DataColumn("Notes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotes);
                this.columnData_Immatricolazione = new global::System.Data.DataColumn("Data_Immatricolazione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnData_Immatricolazione);
                this.columnKilometri = new global::System.Data.DataColumn("Kilometri", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKilometri);
                this.columnDataRevisione = new global::System.Data.DataColumn("DataRevisione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataRevisione);
                this.columnElimina = new global::System.Data.DataColumn("Elimina", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElimina);
                this.columnModifica = new global::System.Data.DataColumn("Modifica", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifica);
                this.columnAlimentazione = new global::System.Data.DataColumn("Alimentazione", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlimentazione);
                this.columncarburante = new global::System.Data.DataColumn("carburante", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncarburante);
                this.columncarburante2 = new global::System.Data.DataColumn("carburante2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncarburante2);
                this.columnTempi = new global::System.Data.DataColumn("Tempi", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempi);
                this.columnTubiScarico = new global::System.Data.DataColumn("TubiScarico", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTubiScarico);
                this.columnDIS = new global::System.Data.DataColumn("DIS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIS);
                this.columnAutobus = new global::System.Data.DataColumn("Autobus", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutobus);
                this.columnDirettiva_70 = new global::System.Data.DataColumn("Direttiva 70", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDirettiva_70);
                this.columnDirettiva_9439 = new global::System.Data.DataColumn("Direttiva 9439", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDirettiva_9439);
                this.columnNormative = new global::System.Data.DataColumn("Normative", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNormative);
                this.columnMinimo = new global::System.Data.DataColumn("Minimo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimo);
                this.columnMinimoAcc_min = new global::System.Data.DataColumn("MinimoAcc_min", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimoAcc_min);
                this.columnMinimoAcc_max = new global::System.Data.DataColumn("MinimoAcc_max", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimoAcc_max);
                this.columnLambda = new global::System.Data.DataColumn("Lambda", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLambda);
                this.columnOpacita = new global::System.Data.DataColumn("Opacita", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpacita);
                this.columnidIntervento = new global::System.Data.DataColumn("idIntervento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidIntervento);
                this.columnpathid = new global::System.Data.DataColumn("pathid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpathid);
                this.columnMarca.AllowDBNull = false;
                this.columnMarca.DefaultValue = " ";
                this.columnModello.DefaultValue = " ";
                this.columnMotorizzazione.DefaultValue = " ";
                this.columnCodiceMotore.DefaultValue = " ";
                this.columnidCliente.DefaultValue = 0;
                this.columnSilhouette.AllowDBNull = false;
                this.columnSilhouette.DefaultValue = " ";
                this.columnPeriodo.DefaultValue = " ";
                this.columnElimina.DefaultValue = "Elimina";
                this.columnModifica.DefaultValue = "Modifica";
                this.columnidIntervento.AllowDBNull = false;
                this.columnidIntervento.DefaultValue = 0;
            }
            
            public GlobalDs.tblVeicoliRow NewtblVeicoliRow() {
                return ((GlobalDs.tblVeicoliRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblVeicoliRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(GlobalDs.tblVeicoliRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblVeicoliRowChanged != null)) {
                    this.tblVeicoliRowChanged(this, new tblVeicoliRowChangeEvent(((GlobalDs.tblVeicoliRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblVeicoliRowChanging != null)) {
                    this.tblVeicoliRowChanging(this, new tblVeicoliRowChangeEvent(((GlobalDs.tblVeicoliRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblVeicoliRowDeleted != null)) {
                    this.tblVeicoliRowDeleted(this, new tblVeicoliRowChangeEvent(((GlobalDs.tblVeicoliRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblVeicoliRowDeleting != null)) {
                    this.tblVeicoliRowDeleting(this, new tblVeicoliRowChangeEvent(((GlobalDs.tblVeicoliRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblVeicoliRow(GlobalDs.tblVeicoliRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class tblVeicoliRow : global::System.Data.DataRow {
            
            private global::PelmeLin.DataS.GlobalDs.tblVeicoliDataTable tabletblVeicoli;
            
            internal tblVeicoliRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblVeicoli = ((GlobalDs.tblVeicoliDataTable)(this.Table));
            }
            
            public string Targa {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.TargaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.TargaColumn] = value;
                }
            }

            public string Telaio {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.TelaioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.TelaioColumn] = value;
                }
            }
            
            public string VarianteVeicolo {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.VarianteVeicoloColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.VarianteVeicoloColumn] = value;
                }
            }
            
            public string Categoria {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.CategoriaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.CategoriaColumn] = value;
                }
            }
            
            public string Marca {
                get {
                    return ((string)(this[this.tabletblVeicoli.MarcaColumn]));
                }
                set {
                    this[this.tabletblVeicoli.MarcaColumn] = value;
                }
            }
            
            public string Modello {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.ModelloColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.ModelloColumn] = value;
                }
            }
            
            public string Motorizzazione {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.MotorizzazioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.MotorizzazioneColumn] = value;
                }
            }
            
            public string CodiceMotore {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.CodiceMotoreColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.CodiceMotoreColumn] = value;
                }
            }
            
            public int idCliente {
                get {
                    try {
                        return ((int)(this[this.tabletblVeicoli.idClienteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.idClienteColumn] = value;
                }
            }
            
            public System.DateTime DataInserimento {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblVeicoli.DataInserimentoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.DataInserimentoColumn] = value;
                }
            }
            
            public string Silhouette {
                get {
                    return ((string)(this[this.tabletblVeicoli.SilhouetteColumn]));
                }
                set {
                    this[this.tabletblVeicoli.SilhouetteColumn] = value;
                }
            }
            
            public string Periodo {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.PeriodoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.PeriodoColumn] = value;
                }
            }
            
            public int idVeicolo {
                get {
                    if (this.IsidVeicoloNull()) {
                        return 0;
                    }
                    else {
                        return ((int)(this[this.tabletblVeicoli.idVeicoloColumn]));
                    }
                }
                set {
                    this[this.tabletblVeicoli.idVeicoloColumn] = value;
                }
            }
            
            public string GBLLanguage {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.GBLLanguageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.GBLLanguageColumn] = value;
                }
            }
            
            public int Nazione {
                get {
                    try {
                        return ((int)(this[this.tabletblVeicoli.NazioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.NazioneColumn] = value;
                }
            }
            
            public string Notes {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.NotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.NotesColumn] = value;
                }
            }
            
            public string Data_Immatricolazione {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.Data_ImmatricolazioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.Data_ImmatricolazioneColumn] = value;
                }
            }
            
            public string Kilometri {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.KilometriColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.KilometriColumn] = value;
                }
            }
            
            public string DataRevisione {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.DataRevisioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.DataRevisioneColumn] = value;
                }
            }
            
            public string Elimina {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.EliminaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.EliminaColumn] = value;
                }
            }
            
            public string Modifica {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.ModificaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.ModificaColumn] = value;
                }
            }
            
            public int Alimentazione {
                get {
                    try {
                        return ((int)(this[this.tabletblVeicoli.AlimentazioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.AlimentazioneColumn] = value;
                }
            }
            
            public int carburante {
                get {
                    try {
                        return ((int)(this[this.tabletblVeicoli.carburanteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.carburanteColumn] = value;
                }
            }
            
            public int carburante2 {
                get {
                    try {
                        return ((int)(this[this.tabletblVeicoli.carburante2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.carburante2Column] = value;
                }
            }
            
            public int Tempi {
                get {
                    try {
                        return ((int)(this[this.tabletblVeicoli.TempiColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.TempiColumn] = value;
                }
            }
            
            public int TubiScarico {
                get {
                    try {
                        return ((int)(this[this.tabletblVeicoli.TubiScaricoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.TubiScaricoColumn] = value;
                }
            }
            
            public bool DIS {
                get {
                    try {
                        return ((bool)(this[this.tabletblVeicoli.DISColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.DISColumn] = value;
                }
            }
            
            public bool Autobus {
                get {
                    try {
                        return ((bool)(this[this.tabletblVeicoli.AutobusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.AutobusColumn] = value;
                }
            }
            
            public bool Direttiva_70 {
                get {
                    try {
                        return ((bool)(this[this.tabletblVeicoli.Direttiva_70Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.Direttiva_70Column] = value;
                }
            }
            
            public bool Direttiva_9439 {
                get {
                    try {
                        return ((bool)(this[this.tabletblVeicoli.Direttiva_9439Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.Direttiva_9439Column] = value;
                }
            }
            
            public int Normative {
                get {
                    try {
                        return ((int)(this[this.tabletblVeicoli.NormativeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.NormativeColumn] = value;
                }
            }
            
            public string Minimo {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.MinimoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.MinimoColumn] = value;
                }
            }
            
            public string MinimoAcc_min {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.MinimoAcc_minColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.MinimoAcc_minColumn] = value;
                }
            }
            
            public string MinimoAcc_max {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.MinimoAcc_maxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.MinimoAcc_maxColumn] = value;
                }
            }
            
            public string Lambda {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.LambdaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.LambdaColumn] = value;
                }
            }
            
            public string Opacita {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.OpacitaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.OpacitaColumn] = value;
                }
            }
            
            public int idIntervento {
                get {
                    return ((int)(this[this.tabletblVeicoli.idInterventoColumn]));
                }
                set {
                    this[this.tabletblVeicoli.idInterventoColumn] = value;
                }
            }
            
            public string pathid {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoli.pathidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoli.pathidColumn] = value;
                }
            }
            
            public bool IsTargaNull() {
                return this.IsNull(this.tabletblVeicoli.TargaColumn);
            }
            
            public void SetTargaNull() {
                this[this.tabletblVeicoli.TargaColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTelaioNull() {
                return this.IsNull(this.tabletblVeicoli.TelaioColumn);
            }
            
            public void SetTelaioNull() {
                this[this.tabletblVeicoli.TelaioColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsVarianteVeicoloNull() {
                return this.IsNull(this.tabletblVeicoli.VarianteVeicoloColumn);
            }
            
            public void SetVarianteVeicoloNull() {
                this[this.tabletblVeicoli.VarianteVeicoloColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCategoriaNull() {
                return this.IsNull(this.tabletblVeicoli.CategoriaColumn);
            }
            
            public void SetCategoriaNull() {
                this[this.tabletblVeicoli.CategoriaColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsModelloNull() {
                return this.IsNull(this.tabletblVeicoli.ModelloColumn);
            }
            
            public void SetModelloNull() {
                this[this.tabletblVeicoli.ModelloColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsMotorizzazioneNull() {
                return this.IsNull(this.tabletblVeicoli.MotorizzazioneColumn);
            }
            
            public void SetMotorizzazioneNull() {
                this[this.tabletblVeicoli.MotorizzazioneColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCodiceMotoreNull() {
                return this.IsNull(this.tabletblVeicoli.CodiceMotoreColumn);
            }
            
            public void SetCodiceMotoreNull() {
                this[this.tabletblVeicoli.CodiceMotoreColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsidClienteNull() {
                return this.IsNull(this.tabletblVeicoli.idClienteColumn);
            }
            
            public void SetidClienteNull() {
                this[this.tabletblVeicoli.idClienteColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsDataInserimentoNull() {
                return this.IsNull(this.tabletblVeicoli.DataInserimentoColumn);
            }
            
            public void SetDataInserimentoNull() {
                this[this.tabletblVeicoli.DataInserimentoColumn] = global::System.Convert.DBNull;
            }

            public bool IsPeriodoNull() {
                return this.IsNull(this.tabletblVeicoli.PeriodoColumn);
            }
            
            public void SetPeriodoNull() {
                this[this.tabletblVeicoli.PeriodoColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsidVeicoloNull() {
                return this.IsNull(this.tabletblVeicoli.idVeicoloColumn);
            }
            
            public void SetidVeicoloNull() {
                this[this.tabletblVeicoli.idVeicoloColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsGBLLanguageNull() {
                return this.IsNull(this.tabletblVeicoli.GBLLanguageColumn);
            }
            
            public void SetGBLLanguageNull() {
                this[this.tabletblVeicoli.GBLLanguageColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNazioneNull() {
                return this.IsNull(this.tabletblVeicoli.NazioneColumn);
            }
            
            public void SetNazioneNull() {
                this[this.tabletblVeicoli.NazioneColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsNotesNull() {
                return this.IsNull(this.tabletblVeicoli.NotesColumn);
            }
        }
    }
}
