namespace PelmeLin.DataS {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class GlobalDs : global::System.Data.DataSet {
        
        private ValoriProvaDataTable tableValoriProva;
        
        private tblClientiDataTable tabletblClienti;
        
        private tblHeadManutenzioniDataTable tabletblHeadManutenzioni;
        
        private tblInterventiDataTable tabletblInterventi;
        
        private tblManutenzioneDataTable tabletblManutenzione;
        
        private tblMaterialiDataTable tabletblMateriali;
        
        private tblNazioniDataTable tabletblNazioni;
        
        private tblOrdiniDataTable tabletblOrdini;
        
        private tblProveDataTable tabletblProve;
        
        private tblTarghePresentiDataTable tabletblTarghePresenti;
        
        private tblTraduzioniDataTable tabletblTraduzioni;
        
        private tblVeicoliPresentiDataTable tabletblVeicoliPresenti;
        
        private tblVeicoliDataTable tabletblVeicoli;
        
        private tblinterventiSelezionatiDataTable tabletblinterventiSelezionati;
        
        public GlobalDs() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ValoriProvaDataTable ValoriProva {
            get {
                return this.tableValoriProva;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblClientiDataTable tblClienti {
            get {
                return this.tabletblClienti;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblHeadManutenzioniDataTable tblHeadManutenzioni {
            get {
                return this.tabletblHeadManutenzioni;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblInterventiDataTable tblInterventi {
            get {
                return this.tabletblInterventi;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblManutenzioneDataTable tblManutenzione {
            get {
                return this.tabletblManutenzione;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblMaterialiDataTable tblMateriali {
            get {
                return this.tabletblMateriali;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblNazioniDataTable tblNazioni {
            get {
                return this.tabletblNazioni;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblOrdiniDataTable tblOrdini {
            get {
                return this.tabletblOrdini;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblProveDataTable tblProve {
            get {
                return this.tabletblProve;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblTarghePresentiDataTable tblTarghePresenti {
            get {
                return this.tabletblTarghePresenti;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblTraduzioniDataTable tblTraduzioni {
            get {
                return this.tabletblTraduzioni;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblVeicoliPresentiDataTable tblVeicoliPresenti {
            get {
                return this.tabletblVeicoliPresenti;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblVeicoliDataTable tblVeicoli {
            get {
                return this.tabletblVeicoli;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblinterventiSelezionatiDataTable tblinterventiSelezionati {
            get {
                return this.tabletblinterventiSelezionati;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            GlobalDs cln = ((GlobalDs)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        internal void InitVars() {
            this.tableValoriProva = ((ValoriProvaDataTable)(base.Tables["ValoriProva"]));
            if ((this.tableValoriProva != null)) {
                this.tableValoriProva.InitVars();
            }
            this.tabletblClienti = ((tblClientiDataTable)(base.Tables["tblClienti"]));
            if ((this.tabletblClienti != null)) {
                this.tabletblClienti.InitVars();
            }
            this.tabletblHeadManutenzioni = ((tblHeadManutenzioniDataTable)(base.Tables["tblHeadManutenzioni"]));
            if ((this.tabletblHeadManutenzioni != null)) {
                this.tabletblHeadManutenzioni.InitVars();
            }
            this.tabletblInterventi = ((tblInterventiDataTable)(base.Tables["tblInterventi"]));
            if ((this.tabletblInterventi != null)) {
                this.tabletblInterventi.InitVars();
            }
            this.tabletblManutenzione = ((tblManutenzioneDataTable)(base.Tables["tblManutenzione"]));
            if ((this.tabletblManutenzione != null)) {
                this.tabletblManutenzione.InitVars();
            }
            this.tabletblMateriali = ((tblMaterialiDataTable)(base.Tables["tblMateriali"]));
            if ((this.tabletblMateriali != null)) {
                this.tabletblMateriali.InitVars();
            }
            this.tabletblNazioni = ((tblNazioniDataTable)(base.Tables["tblNazioni"]));
            if ((this.tabletblNazioni != null)) {
                this.tabletblNazioni.InitVars();
            }
            this.tabletblOrdini = ((tblOrdiniDataTable)(base.Tables["tblOrdini"]));
            if ((this.tabletblOrdini != null)) {
                this.tabletblOrdini.InitVars();
            }
            this.tabletblProve = ((tblProveDataTable)(base.Tables["tblProve"]));
            if ((this.tabletblProve != null)) {
                this.tabletblProve.InitVars();
            }
            this.tabletblTarghePresenti = ((tblTarghePresentiDataTable)(base.Tables["tblTarghePresenti"]));
            if ((this.tabletblTarghePresenti != null)) {
                this.tabletblTarghePresenti.InitVars();
            }
            this.tabletblTraduzioni = ((tblTraduzioniDataTable)(base.Tables["tblTraduzioni"]));
            if ((this.tabletblTraduzioni != null)) {
                this.tabletblTraduzioni.InitVars();
            }
            this.tabletblVeicoliPresenti = ((tblVeicoliPresentiDataTable)(base.Tables["tblVeicoliPresenti"]));
            if ((this.tabletblVeicoliPresenti != null)) {
                this.tabletblVeicoliPresenti.InitVars();
            }
            this.tabletblVeicoli = ((tblVeicoliDataTable)(base.Tables["tblVeicoli"]));
            if ((this.tabletblVeicoli != null)) {
                this.tabletblVeicoli.InitVars();
            }
            this.tabletblinterventiSelezionati = ((tblinterventiSelezionatiDataTable)(base.Tables["tblinterventiSelezionati"]));
            if ((this.tabletblinterventiSelezionati != null)) {
                this.tabletblinterventiSelezionati.InitVars();
            }
        }
        
        private void InitClass() {
            this.DataSetName = "GlobalDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/GlobalDs.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("it-IT");
            this.EnforceConstraints = false;
            this.tableValoriProva = new ValoriProvaDataTable();
            base.Tables.Add(this.tableValoriProva);
            this.tabletblClienti = new tblClientiDataTable();
            base.Tables.Add(this.tabletblClienti);
            this.tabletblHeadManutenzioni = new tblHeadManutenzioniDataTable();
            base.Tables.Add(this.tabletblHeadManutenzioni);
            this.tabletblInterventi = new tblInterventiDataTable();
            base.Tables.Add(this.tabletblInterventi);
            this.tabletblManutenzione = new tblManutenzioneDataTable();
            base.Tables.Add(this.tabletblManutenzione);
            this.tabletblMateriali = new tblMaterialiDataTable();
            base.Tables.Add(this.tabletblMateriali);
            this.tabletblNazioni = new tblNazioniDataTable();
            base.Tables.Add(this.tabletblNazioni);
            this.tabletblOrdini = new tblOrdiniDataTable();
            base.Tables.Add(this.tabletblOrdini);
            this.tabletblProve = new tblProveDataTable();
            base.Tables.Add(this.tabletblProve);
            this.tabletblTarghePresenti = new tblTarghePresentiDataTable();
            base.Tables.Add(this.tabletblTarghePresenti);
            this.tabletblTraduzioni = new tblTraduzioniDataTable();
            base.Tables.Add(this.tabletblTraduzioni);
            this.tabletblVeicoliPresenti = new tblVeicoliPresentiDataTable();
            base.Tables.Add(this.tabletblVeicoliPresenti);
            this.tabletblVeicoli = new tblVeicoliDataTable();
            base.Tables.Add(this.tabletblVeicoli);
            this.tabletblinterventiSelezionati = new tblinterventiSelezionatiDataTable();
            base.Tables.Add(this.tabletblinterventiSelezionati);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ValoriProvaDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIDDato;
            
            private global::System.Data.DataColumn columnIDProva;
            
            private global::System.Data.DataColumn columnDescrizione;
            
            private global::System.Data.DataColumn columnValore;
            
            private global::System.Data.DataColumn columnUnitaMisura;
            
            private global::System.Data.DataColumn columnLimite1;
            
            private global::System.Data.DataColumn columnLimite2;
            
            private global::System.Data.DataColumn columnEsito;
            
            public ValoriProvaDataTable() {
                this.TableName = "ValoriProva";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn IDDatoColumn {
                get {
                    return this.columnIDDato;
                }
            }
            
            public global::System.Data.DataColumn IDProvaColumn {
                get {
                    return this.columnIDProva;
                }
            }
            
            public global::System.Data.DataColumn DescrizioneColumn {
                get {
                    return this.columnDescrizione;
                }
            }
            
            public global::System.Data.DataColumn ValoreColumn {
                get {
                    return this.columnValore;
                }
            }
            
            public global::System.Data.DataColumn UnitaMisuraColumn {
                get {
                    return this.columnUnitaMisura;
                }
            }
            
            public global::System.Data.DataColumn Limite1Column {
                get {
                    return this.columnLimite1;
                }
            }
            
            public global::System.Data.DataColumn Limite2Column {
                get {
                    return this.columnLimite2;
                }
            }
            
            public global::System.Data.DataColumn EsitoColumn {
                get {
                    return this.columnEsito;
                }
            }
            
            public ValoriProvaRow this[int index] {
                get {
                    return ((ValoriProvaRow)(this.Rows[index]));
                }
            }
            
            public event ValoriProvaRowChangeEventHandler ValoriProvaRowChanging;
            
            public event ValoriProvaRowChangeEventHandler ValoriProvaRowChanged;
            
            public event ValoriProvaRowChangeEventHandler ValoriProvaRowDeleting;
            
            public event ValoriProvaRowChangeEventHandler ValoriProvaRowDeleted;
            
            public void AddValoriProvaRow(ValoriProvaRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                ValoriProvaDataTable cln = ((ValoriProvaDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new ValoriProvaDataTable();
            }
            
            internal void InitVars() {
                this.columnIDDato = base.Columns["IDDato"];
                this.columnIDProva = base.Columns["IDProva"];
                this.columnDescrizione = base.Columns["Descrizione"];
                this.columnValore = base.Columns["Valore"];
                this.columnUnitaMisura = base.Columns["UnitaMisura"];
                this.columnLimite1 = base.Columns["Limite1"];
                this.columnLimite2 = base.Columns["Limite2"];
                this.columnEsito = base.Columns["Esito"];
            }
            
            private void InitClass() {
                this.columnIDDato = new global::System.Data.DataColumn("IDDato", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDDato);
                this.columnIDProva = new global::System.Data.DataColumn("IDProva", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDProva);
                this.columnDescrizione = new global::System.Data.DataColumn("Descrizione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescrizione);
                this.columnValore = new global::System.Data.DataColumn("Valore", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValore);
                this.columnUnitaMisura = new global::System.Data.DataColumn("UnitaMisura", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitaMisura);
                this.columnLimite1 = new global::System.Data.DataColumn("Limite1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLimite1);
                this.columnLimite2 = new global::System.Data.DataColumn("Limite2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLimite2);
                this.columnEsito = new global::System.Data.DataColumn("Esito", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsito);
            }
            
            public ValoriProvaRow NewValoriProvaRow() {
                return ((ValoriProvaRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ValoriProvaRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(ValoriProvaRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ValoriProvaRowChanged != null)) {
                    this.ValoriProvaRowChanged(this, new ValoriProvaRowChangeEvent(((ValoriProvaRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ValoriProvaRowChanging != null)) {
                    this.ValoriProvaRowChanging(this, new ValoriProvaRowChangeEvent(((ValoriProvaRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ValoriProvaRowDeleted != null)) {
                    this.ValoriProvaRowDeleted(this, new ValoriProvaRowChangeEvent(((ValoriProvaRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ValoriProvaRowDeleting != null)) {
                    this.ValoriProvaRowDeleting(this, new ValoriProvaRowChangeEvent(((ValoriProvaRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveValoriProvaRow(ValoriProvaRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ValoriProvaRow : global::System.Data.DataRow {
            
            private ValoriProvaDataTable tableValoriProva;
            
            internal ValoriProvaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableValoriProva = ((ValoriProvaDataTable)(this.Table));
            }
            
            public int IDDato {
                get {
                    try {
                        return ((int)(this[this.tableValoriProva.IDDatoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValoriProva.IDDatoColumn] = value;
                }
            }
            
            public int IDProva {
                get {
                    try {
                        return ((int)(this[this.tableValoriProva.IDProvaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValoriProva.IDProvaColumn] = value;
                }
            }
            
            public string Descrizione {
                get {
                    try {
                        return ((string)(this[this.tableValoriProva.DescrizioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValoriProva.DescrizioneColumn] = value;
                }
            }
            
            public string Valore {
                get {
                    try {
                        return ((string)(this[this.tableValoriProva.ValoreColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValoriProva.ValoreColumn] = value;
                }
            }
            
            public string UnitaMisura {
                get {
                    try {
                        return ((string)(this[this.tableValoriProva.UnitaMisuraColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValoriProva.UnitaMisuraColumn] = value;
                }
            }
            
            public string Limite1 {
                get {
                    try {
                        return ((string)(this[this.tableValoriProva.Limite1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValoriProva.Limite1Column] = value;
                }
            }
            
            public string Limite2 {
                get {
                    try {
                        return ((string)(this[this.tableValoriProva.Limite2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValoriProva.Limite2Column] = value;
                }
            }
            
            public string Esito {
                get {
                    try {
                        return ((string)(this[this.tableValoriProva.EsitoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tableValoriProva.EsitoColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblClientiDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidCliente;
            
            private global::System.Data.DataColumn columnCognome;
            
            private global::System.Data.DataColumn columnNome;
            
            private global::System.Data.DataColumn columnRagione_Sociale;
            
            private global::System.Data.DataColumn columnIndirizzo;
            
            private global::System.Data.DataColumn columnCitta;
            
            private global::System.Data.DataColumn columnProvincia;
            
            private global::System.Data.DataColumn columnCap;
            
            private global::System.Data.DataColumn columnNazione;
            
            private global::System.Data.DataColumn columnTelefono;
            
            private global::System.Data.DataColumn columnCellulare;
            
            private global::System.Data.DataColumn columnEmail;
            
            private global::System.Data.DataColumn columnDataInserimento;
            
            private global::System.Data.DataColumn columnElimina;
            
            private global::System.Data.DataColumn columnModifica;
            
            public tblClientiDataTable() {
                this.TableName = "tblClienti";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn idClienteColumn {
                get {
                    return this.columnidCliente;
                }
            }
            
            public global::System.Data.DataColumn CognomeColumn {
                get {
                    return this.columnCognome;
                }
            }
            
            public global::System.Data.DataColumn NomeColumn {
                get {
                    return this.columnNome;
                }
            }
            
            public global::System.Data.DataColumn Ragione_SocialeColumn {
                get {
                    return this.columnRagione_Sociale;
                }
            }
            
            public global::System.Data.DataColumn IndirizzoColumn {
                get {
                    return this.columnIndirizzo;
                }
            }
            
            public global::System.Data.DataColumn CittaColumn {
                get {
                    return this.columnCitta;
                }
            }
            
            public global::System.Data.DataColumn ProvinciaColumn {
                get {
                    return this.columnProvincia;
                }
            }
            
            public global::System.Data.DataColumn CapColumn {
                get {
                    return this.columnCap;
                }
            }
            
            public global::System.Data.DataColumn NazioneColumn {
                get {
                    return this.columnNazione;
                }
            }
            
            public global::System.Data.DataColumn TelefonoColumn {
                get {
                    return this.columnTelefono;
                }
            }
            
            public global::System.Data.DataColumn CellulareColumn {
                get {
                    return this.columnCellulare;
                }
            }
            
            public global::System.Data.DataColumn EmailColumn {
                get {
                    return this.columnEmail;
                }
            }
            
            public global::System.Data.DataColumn DataInserimentoColumn {
                get {
                    return this.columnDataInserimento;
                }
            }
            
            public global::System.Data.DataColumn EliminaColumn {
                get {
                    return this.columnElimina;
                }
            }
            
            public global::System.Data.DataColumn ModificaColumn {
                get {
                    return this.columnModifica;
                }
            }
            
            public tblClientiRow this[int index] {
                get {
                    return ((tblClientiRow)(this.Rows[index]));
                }
            }
            
            public event tblClientiRowChangeEventHandler tblClientiRowChanging;
            
            public event tblClientiRowChangeEventHandler tblClientiRowChanged;
            
            public event tblClientiRowChangeEventHandler tblClientiRowDeleting;
            
            public event tblClientiRowChangeEventHandler tblClientiRowDeleted;
            
            public void AddtblClientiRow(tblClientiRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblClientiDataTable cln = ((tblClientiDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblClientiDataTable();
            }
            
            internal void InitVars() {
                this.columnidCliente = base.Columns["idCliente"];
                this.columnCognome = base.Columns["Cognome"];
                this.columnNome = base.Columns["Nome"];
                this.columnRagione_Sociale = base.Columns["Ragione Sociale"];
                this.columnIndirizzo = base.Columns["Indirizzo"];
                this.columnCitta = base.Columns["Citta"];
                this.columnProvincia = base.Columns["Provincia"];
                this.columnCap = base.Columns["Cap"];
                this.columnNazione = base.Columns["Nazione"];
                this.columnTelefono = base.Columns["Telefono"];
                this.columnCellulare = base.Columns["Cellulare"];
                this.columnEmail = base.Columns["Email"];
                this.columnDataInserimento = base.Columns["DataInserimento"];
                this.columnElimina = base.Columns["Elimina"];
                this.columnModifica = base.Columns["Modifica"];
            }
            
            private void InitClass() {
                this.columnidCliente = new global::System.Data.DataColumn("idCliente", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCliente);
                this.columnCognome = new global::System.Data.DataColumn("Cognome", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCognome);
                this.columnNome = new global::System.Data.DataColumn("Nome", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNome);
                this.columnRagione_Sociale = new global::System.Data.DataColumn("Ragione Sociale", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRagione_Sociale);
                this.columnIndirizzo = new global::System.Data.DataColumn("Indirizzo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndirizzo);
                this.columnCitta = new global::System.Data.DataColumn("Citta", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCitta);
                this.columnProvincia = new global::System.Data.DataColumn("Provincia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProvincia);
                this.columnCap = new global::System.Data.DataColumn("Cap", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCap);
                this.columnNazione = new global::System.Data.DataColumn("Nazione", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNazione);
                this.columnTelefono = new global::System.Data.DataColumn("Telefono", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelefono);
                this.columnCellulare = new global::System.Data.DataColumn("Cellulare", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCellulare);
                this.columnEmail = new global::System.Data.DataColumn("Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmail);
                this.columnDataInserimento = new global::System.Data.DataColumn("DataInserimento", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataInserimento);
                this.columnElimina = new global::System.Data.DataColumn("Elimina", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElimina);
                this.columnModifica = new global::System.Data.DataColumn("Modifica", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifica);
                this.columnElimina.DefaultValue = "Elimina";
                this.columnModifica.DefaultValue = "Modifica";
            }
            
            public tblClientiRow NewtblClientiRow() {
                return ((tblClientiRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblClientiRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblClientiRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblClientiRowChanged != null)) {
                    this.tblClientiRowChanged(this, new tblClientiRowChangeEvent(((tblClientiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblClientiRowChanging != null)) {
                    this.tblClientiRowChanging(this, new tblClientiRowChangeEvent(((tblClientiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblClientiRowDeleted != null)) {
                    this.tblClientiRowDeleted(this, new tblClientiRowChangeEvent(((tblClientiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblClientiRowDeleting != null)) {
                    this.tblClientiRowDeleting(this, new tblClientiRowChangeEvent(((tblClientiRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblClientiRow(tblClientiRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblClientiRow : global::System.Data.DataRow {
            
            private tblClientiDataTable tabletblClienti;
            
            internal tblClientiRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblClienti = ((tblClientiDataTable)(this.Table));
            }
            
            public int idCliente {
                get {
                    try {
                        return ((int)(this[this.tabletblClienti.idClienteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.idClienteColumn] = value;
                }
            }
            
            public string Cognome {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.CognomeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.CognomeColumn] = value;
                }
            }
            
            public string Nome {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.NomeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.NomeColumn] = value;
                }
            }
            
            public string Ragione_Sociale {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.Ragione_SocialeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.Ragione_SocialeColumn] = value;
                }
            }
            
            public string Indirizzo {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.IndirizzoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.IndirizzoColumn] = value;
                }
            }
            
            public string Citta {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.CittaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.CittaColumn] = value;
                }
            }
            
            public string Provincia {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.ProvinciaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.ProvinciaColumn] = value;
                }
            }
            
            public string Cap {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.CapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.CapColumn] = value;
                }
            }
            
            public int Nazione {
                get {
                    try {
                        return ((int)(this[this.tabletblClienti.NazioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.NazioneColumn] = value;
                }
            }
            
            public string Telefono {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.TelefonoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.TelefonoColumn] = value;
                }
            }
            
            public string Cellulare {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.CellulareColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.CellulareColumn] = value;
                }
            }
            
            public string Email {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.EmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.EmailColumn] = value;
                }
            }
            
            public global::System.DateTime DataInserimento {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblClienti.DataInserimentoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.DataInserimentoColumn] = value;
                }
            }
            
            public string Elimina {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.EliminaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.EliminaColumn] = value;
                }
            }
            
            public string Modifica {
                get {
                    try {
                        return ((string)(this[this.tabletblClienti.ModificaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblClienti.ModificaColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblHeadManutenzioniDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidTestataManutenzione;
            
            private global::System.Data.DataColumn columnidIntervento;
            
            private global::System.Data.DataColumn columnDataIns;
            
            private global::System.Data.DataColumn columnTipo;
            
            private global::System.Data.DataColumn columnchoise;
            
            private global::System.Data.DataColumn columnElimina;
            
            public tblHeadManutenzioniDataTable() {
                this.TableName = "tblHeadManutenzioni";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn idTestataManutenzioneColumn {
                get {
                    return this.columnidTestataManutenzione;
                }
            }
            
            public global::System.Data.DataColumn idInterventoColumn {
                get {
                    return this.columnidIntervento;
                }
            }
            
            public global::System.Data.DataColumn DataInsColumn {
                get {
                    return this.columnDataIns;
                }
            }
            
            public global::System.Data.DataColumn TipoColumn {
                get {
                    return this.columnTipo;
                }
            }
            
            public global::System.Data.DataColumn choiseColumn {
                get {
                    return this.columnchoise;
                }
            }
            
            public global::System.Data.DataColumn EliminaColumn {
                get {
                    return this.columnElimina;
                }
            }
            
            public tblHeadManutenzioniRow this[int index] {
                get {
                    return ((tblHeadManutenzioniRow)(this.Rows[index]));
                }
            }
            
            public event tblHeadManutenzioniRowChangeEventHandler tblHeadManutenzioniRowChanging;
            
            public event tblHeadManutenzioniRowChangeEventHandler tblHeadManutenzioniRowChanged;
            
            public event tblHeadManutenzioniRowChangeEventHandler tblHeadManutenzioniRowDeleting;
            
            public event tblHeadManutenzioniRowChangeEventHandler tblHeadManutenzioniRowDeleted;
            
            public void AddtblHeadManutenzioniRow(tblHeadManutenzioniRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblHeadManutenzioniDataTable cln = ((tblHeadManutenzioniDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblHeadManutenzioniDataTable();
            }
            
            internal void InitVars() {
                this.columnidTestataManutenzione = base.Columns["idTestataManutenzione"];
                this.columnidIntervento = base.Columns["idIntervento"];
                this.columnDataIns = base.Columns["DataIns"];
                this.columnTipo = base.Columns["Tipo"];
                this.columnchoise = base.Columns["choise"];
                this.columnElimina = base.Columns["Elimina"];
            }
            
            private void InitClass() {
                this.columnidTestataManutenzione = new global::System.Data.DataColumn("idTestataManutenzione", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidTestataManutenzione);
                this.columnidIntervento = new global::System.Data.DataColumn("idIntervento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidIntervento);
                this.columnDataIns = new global::System.Data.DataColumn("DataIns", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataIns);
                this.columnTipo = new global::System.Data.DataColumn("Tipo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo);
                this.columnchoise = new global::System.Data.DataColumn("choise", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnchoise);
                this.columnElimina = new global::System.Data.DataColumn("Elimina", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElimina);
                this.columnElimina.DefaultValue = "Elimina";
            }
            
            public tblHeadManutenzioniRow NewtblHeadManutenzioniRow() {
                return ((tblHeadManutenzioniRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblHeadManutenzioniRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblHeadManutenzioniRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblHeadManutenzioniRowChanged != null)) {
                    this.tblHeadManutenzioniRowChanged(this, new tblHeadManutenzioniRowChangeEvent(((tblHeadManutenzioniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblHeadManutenzioniRowChanging != null)) {
                    this.tblHeadManutenzioniRowChanging(this, new tblHeadManutenzioniRowChangeEvent(((tblHeadManutenzioniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblHeadManutenzioniRowDeleted != null)) {
                    this.tblHeadManutenzioniRowDeleted(this, new tblHeadManutenzioniRowChangeEvent(((tblHeadManutenzioniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblHeadManutenzioniRowDeleting != null)) {
                    this.tblHeadManutenzioniRowDeleting(this, new tblHeadManutenzioniRowChangeEvent(((tblHeadManutenzioniRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblHeadManutenzioniRow(tblHeadManutenzioniRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblInterventiDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidIntervento;
            
            private global::System.Data.DataColumn columnidveicolo;
            
            private global::System.Data.DataColumn columnDatains;
            
            private global::System.Data.DataColumn columnkm;
            
            private global::System.Data.DataColumn columnidTipoIntervento;
            
            private global::System.Data.DataColumn columnidProbsegnalato;
            
            private global::System.Data.DataColumn columnNoteprobsegnalato;
            
            private global::System.Data.DataColumn columnidProbRiscontrato;
            
            private global::System.Data.DataColumn columnnoteprobRiscontrato;
            
            private global::System.Data.DataColumn columnidprobRisolto;
            
            private global::System.Data.DataColumn columnNoteProbRisolto;
            
            private global::System.Data.DataColumn columnstato;
            
            public tblInterventiDataTable() {
                this.TableName = "tblInterventi";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn idInterventoColumn {
                get {
                    return this.columnidIntervento;
                }
            }
            
            public global::System.Data.DataColumn idveicoloColumn {
                get {
                    return this.columnidveicolo;
                }
            }
            
            public global::System.Data.DataColumn DatainsColumn {
                get {
                    return this.columnDatains;
                }
            }
            
            public global::System.Data.DataColumn kmColumn {
                get {
                    return this.columnkm;
                }
            }
            
            public global::System.Data.DataColumn idTipoInterventoColumn {
                get {
                    return this.columnidTipoIntervento;
                }
            }
            
            public global::System.Data.DataColumn idProbsegnalatoColumn {
                get {
                    return this.columnidProbsegnalato;
                }
            }
            
            public global::System.Data.DataColumn NoteprobsegnalatoColumn {
                get {
                    return this.columnNoteprobsegnalato;
                }
            }
            
            public global::System.Data.DataColumn idProbRiscontratoColumn {
                get {
                    return this.columnidProbRiscontrato;
                }
            }
            
            public global::System.Data.DataColumn noteprobRiscontratoColumn {
                get {
                    return this.columnnoteprobRiscontrato;
                }
            }
            
            public global::System.Data.DataColumn idprobRisoltoColumn {
                get {
                    return this.columnidprobRisolto;
                }
            }
            
            public global::System.Data.DataColumn NoteProbRisoltoColumn {
                get {
                    return this.columnNoteProbRisolto;
                }
            }
            
            public global::System.Data.DataColumn statoColumn {
                get {
                    return this.columnstato;
                }
            }
            
            public tblInterventiRow this[int index] {
                get {
                    return ((tblInterventiRow)(this.Rows[index]));
                }
            }
            
            public event tblInterventiRowChangeEventHandler tblInterventiRowChanging;
            
            public event tblInterventiRowChangeEventHandler tblInterventiRowChanged;
            
            public event tblInterventiRowChangeEventHandler tblInterventiRowDeleting;
            
            public event tblInterventiRowChangeEventHandler tblInterventiRowDeleted;
            
            public void AddtblInterventiRow(tblInterventiRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblInterventiDataTable cln = ((tblInterventiDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblInterventiDataTable();
            }
            
            internal void InitVars() {
                this.columnidIntervento = base.Columns["idIntervento"];
                this.columnidveicolo = base.Columns["idveicolo"];
                this.columnDatains = base.Columns["Datains"];
                this.columnkm = base.Columns["km"];
                this.columnidTipoIntervento = base.Columns["idTipoIntervento"];
                this.columnidProbsegnalato = base.Columns["idProbsegnalato"];
                this.columnNoteprobsegnalato = base.Columns["Noteprobsegnalato"];
                this.columnidProbRiscontrato = base.Columns["idProbRiscontrato"];
                this.columnnoteprobRiscontrato = base.Columns["noteprobRiscontrato"];
                this.columnidprobRisolto = base.Columns["idprobRisolto"];
                this.columnNoteProbRisolto = base.Columns["NoteProbRisolto"];
                this.columnstato = base.Columns["stato"];
            }
            
            private void InitClass() {
                this.columnidIntervento = new global::System.Data.DataColumn("idIntervento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidIntervento);
                this.columnidveicolo = new global::System.Data.DataColumn("idveicolo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidveicolo);
                this.columnDatains = new global::System.Data.DataColumn("Datains", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDatains);
                this.columnkm = new global::System.Data.DataColumn("km", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnkm);
                this.columnidTipoIntervento = new global::System.Data.DataColumn("idTipoIntervento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidTipoIntervento);
                this.columnidProbsegnalato = new global::System.Data.DataColumn("idProbsegnalato", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProbsegnalato);
                this.columnNoteprobsegnalato = new global::System.Data.DataColumn("Noteprobsegnalato", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoteprobsegnalato);
                this.columnidProbRiscontrato = new global::System.Data.DataColumn("idProbRiscontrato", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidProbRiscontrato);
                this.columnnoteprobRiscontrato = new global::System.Data.DataColumn("noteprobRiscontrato", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnoteprobRiscontrato);
                this.columnidprobRisolto = new global::System.Data.DataColumn("idprobRisolto", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidprobRisolto);
                this.columnNoteProbRisolto = new global::System.Data.DataColumn("NoteProbRisolto", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoteProbRisolto);
                this.columnstato = new global::System.Data.DataColumn("stato", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstato);
            }
            
            public tblInterventiRow NewtblInterventiRow() {
                return ((tblInterventiRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblInterventiRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblInterventiRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblInterventiRowChanged != null)) {
                    this.tblInterventiRowChanged(this, new tblInterventiRowChangeEvent(((tblInterventiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblInterventiRowChanging != null)) {
                    this.tblInterventiRowChanging(this, new tblInterventiRowChangeEvent(((tblInterventiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblInterventiRowDeleted != null)) {
                    this.tblInterventiRowDeleted(this, new tblInterventiRowChangeEvent(((tblInterventiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblInterventiRowDeleting != null)) {
                    this.tblInterventiRowDeleting(this, new tblInterventiRowChangeEvent(((tblInterventiRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblInterventiRow(tblInterventiRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblInterventiRow : global::System.Data.DataRow {
            
            private tblInterventiDataTable tabletblInterventi;
            
            internal tblInterventiRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblInterventi = ((tblInterventiDataTable)(this.Table));
            }
            
            public int idIntervento {
                get {
                    try {
                        return ((int)(this[this.tabletblInterventi.idInterventoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.idInterventoColumn] = value;
                }
            }
            
            public int idveicolo {
                get {
                    try {
                        return ((int)(this[this.tabletblInterventi.idveicoloColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.idveicoloColumn] = value;
                }
            }
            
            public global::System.DateTime Datains {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblInterventi.DatainsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.DatainsColumn] = value;
                }
            }
            
            public string km {
                get {
                    try {
                        return ((string)(this[this.tabletblInterventi.kmColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.kmColumn] = value;
                }
            }
            
            public int idTipoIntervento {
                get {
                    try {
                        return ((int)(this[this.tabletblInterventi.idTipoInterventoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.idTipoInterventoColumn] = value;
                }
            }
            
            public int idProbsegnalato {
                get {
                    try {
                        return ((int)(this[this.tabletblInterventi.idProbsegnalatoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.idProbsegnalatoColumn] = value;
                }
            }
            
            public string Noteprobsegnalato {
                get {
                    try {
                        return ((string)(this[this.tabletblInterventi.NoteprobsegnalatoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.NoteprobsegnalatoColumn] = value;
                }
            }
            
            public int idProbRiscontrato {
                get {
                    try {
                        return ((int)(this[this.tabletblInterventi.idProbRiscontratoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.idProbRiscontratoColumn] = value;
                }
            }
            
            public string noteprobRiscontrato {
                get {
                    try {
                        return ((string)(this[this.tabletblInterventi.noteprobRiscontratoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.noteprobRiscontratoColumn] = value;
                }
            }
            
            public int idprobRisolto {
                get {
                    try {
                        return ((int)(this[this.tabletblInterventi.idprobRisoltoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.idprobRisoltoColumn] = value;
                }
            }
            
            public string NoteProbRisolto {
                get {
                    try {
                        return ((string)(this[this.tabletblInterventi.NoteProbRisoltoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.NoteProbRisoltoColumn] = value;
                }
            }
            
            public int stato {
                get {
                    try {
                        return ((int)(this[this.tabletblInterventi.statoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblInterventi.statoColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblManutenzioneDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidManutenzione;
            
            private global::System.Data.DataColumn columnidTestata;
            
            private global::System.Data.DataColumn columnDataIns;
            
            private global::System.Data.DataColumn columnidAutodata;
            
            private global::System.Data.DataColumn columndescrizione;
            
            private global::System.Data.DataColumn columnStato;
            
            public tblManutenzioneDataTable() {
                this.TableName = "tblManutenzione";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn idManutenzioneColumn {
                get {
                    return this.columnidManutenzione;
                }
            }
            
            public global::System.Data.DataColumn idTestataColumn {
                get {
                    return this.columnidTestata;
                }
            }
            
            public global::System.Data.DataColumn DataInsColumn {
                get {
                    return this.columnDataIns;
                }
            }
            
            public global::System.Data.DataColumn idAutodataColumn {
                get {
                    return this.columnidAutodata;
                }
            }
            
            public global::System.Data.DataColumn descrizioneColumn {
                get {
                    return this.columndescrizione;
                }
            }
            
            public global::System.Data.DataColumn StatoColumn {
                get {
                    return this.columnStato;
                }
            }
            
            public tblManutenzioneRow this[int index] {
                get {
                    return ((tblManutenzioneRow)(this.Rows[index]));
                }
            }
            
            public event tblManutenzioneRowChangeEventHandler tblManutenzioneRowChanging;
            
            public event tblManutenzioneRowChangeEventHandler tblManutenzioneRowChanged;
            
            public event tblManutenzioneRowChangeEventHandler tblManutenzioneRowDeleting;
            
            public event tblManutenzioneRowChangeEventHandler tblManutenzioneRowDeleted;
            
            public void AddtblManutenzioneRow(tblManutenzioneRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblManutenzioneDataTable cln = ((tblManutenzioneDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblManutenzioneDataTable();
            }
            
            internal void InitVars() {
                this.columnidManutenzione = base.Columns["idManutenzione"];
                this.columnidTestata = base.Columns["idTestata"];
                this.columnDataIns = base.Columns["DataIns"];
                this.columnidAutodata = base.Columns["idAutodata"];
                this.columndescrizione = base.Columns["descrizione"];
                this.columnStato = base.Columns["Stato"];
            }
            
            private void InitClass() {
                this.columnidManutenzione = new global::System.Data.DataColumn("idManutenzione", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidManutenzione);
                this.columnidTestata = new global::System.Data.DataColumn("idTestata", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidTestata);
                this.columnDataIns = new global::System.Data.DataColumn("DataIns", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataIns);
                this.columnidAutodata = new global::System.Data.DataColumn("idAutodata", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidAutodata);
                this.columndescrizione = new global::System.Data.DataColumn("descrizione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescrizione);
                this.columnStato = new global::System.Data.DataColumn("Stato", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStato);
            }
            
            public tblManutenzioneRow NewtblManutenzioneRow() {
                return ((tblManutenzioneRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblManutenzioneRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblManutenzioneRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblManutenzioneRowChanged != null)) {
                    this.tblManutenzioneRowChanged(this, new tblManutenzioneRowChangeEvent(((tblManutenzioneRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblManutenzioneRowChanging != null)) {
                    this.tblManutenzioneRowChanging(this, new tblManutenzioneRowChangeEvent(((tblManutenzioneRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblManutenzioneRowDeleted != null)) {
                    this.tblManutenzioneRowDeleted(this, new tblManutenzioneRowChangeEvent(((tblManutenzioneRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblManutenzioneRowDeleting != null)) {
                    this.tblManutenzioneRowDeleting(this, new tblManutenzioneRowChangeEvent(((tblManutenzioneRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblManutenzioneRow(tblManutenzioneRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblManutenzioneRow : global::System.Data.DataRow {
            
            private tblManutenzioneDataTable tabletblManutenzione;
            
            internal tblManutenzioneRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblManutenzione = ((tblManutenzioneDataTable)(this.Table));
            }
            
            public int idManutenzione {
                get {
                    try {
                        return ((int)(this[this.tabletblManutenzione.idManutenzioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblManutenzione.idManutenzioneColumn] = value;
                }
            }
            
            public int idTestata {
                get {
                    try {
                        return ((int)(this[this.tabletblManutenzione.idTestataColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblManutenzione.idTestataColumn] = value;
                }
            }
            
            public global::System.DateTime DataIns {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblManutenzione.DataInsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblManutenzione.DataInsColumn] = value;
                }
            }
            
            public int idAutodata {
                get {
                    try {
                        return ((int)(this[this.tabletblManutenzione.idAutodataColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblManutenzione.idAutodataColumn] = value;
                }
            }
            
            public string descrizione {
                get {
                    try {
                        return ((string)(this[this.tabletblManutenzione.descrizioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblManutenzione.descrizioneColumn] = value;
                }
            }
            
            public int Stato {
                get {
                    try {
                        return ((int)(this[this.tabletblManutenzione.StatoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblManutenzione.StatoColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblMaterialiDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIDMateriale;
            
            private global::System.Data.DataColumn columnIDIntervento;
            
            private global::System.Data.DataColumn columnDescrizione;
            
            private global::System.Data.DataColumn columnNomeFile;
            
            private global::System.Data.DataColumn columnDataIns;
            
            public tblMaterialiDataTable() {
                this.TableName = "tblMateriali";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn IDMaterialeColumn {
                get {
                    return this.columnIDMateriale;
                }
            }
            
            public global::System.Data.DataColumn IDInterventoColumn {
                get {
                    return this.columnIDIntervento;
                }
            }
            
            public global::System.Data.DataColumn DescrizioneColumn {
                get {
                    return this.columnDescrizione;
                }
            }
            
            public global::System.Data.DataColumn NomeFileColumn {
                get {
                    return this.columnNomeFile;
                }
            }
            
            public global::System.Data.DataColumn DataInsColumn {
                get {
                    return this.columnDataIns;
                }
            }
            
            public tblMaterialiRow this[int index] {
                get {
                    return ((tblMaterialiRow)(this.Rows[index]));
                }
            }
            
            public event tblMaterialiRowChangeEventHandler tblMaterialiRowChanging;
            
            public event tblMaterialiRowChangeEventHandler tblMaterialiRowChanged;
            
            public event tblMaterialiRowChangeEventHandler tblMaterialiRowDeleting;
            
            public event tblMaterialiRowChangeEventHandler tblMaterialiRowDeleted;
            
            public void AddtblMaterialiRow(tblMaterialiRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblMaterialiDataTable cln = ((tblMaterialiDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblMaterialiDataTable();
            }
            
            internal void InitVars() {
                this.columnIDMateriale = base.Columns["IDMateriale"];
                this.columnIDIntervento = base.Columns["IDIntervento"];
                this.columnDescrizione = base.Columns["Descrizione"];
                this.columnNomeFile = base.Columns["NomeFile"];
                this.columnDataIns = base.Columns["DataIns"];
            }
            
            private void InitClass() {
                this.columnIDMateriale = new global::System.Data.DataColumn("IDMateriale", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDMateriale);
                this.columnIDIntervento = new global::System.Data.DataColumn("IDIntervento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDIntervento);
                this.columnDescrizione = new global::System.Data.DataColumn("Descrizione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescrizione);
                this.columnNomeFile = new global::System.Data.DataColumn("NomeFile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNomeFile);
                this.columnDataIns = new global::System.Data.DataColumn("DataIns", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataIns);
            }
            
            public tblMaterialiRow NewtblMaterialiRow() {
                return ((tblMaterialiRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblMaterialiRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblMaterialiRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblMaterialiRowChanged != null)) {
                    this.tblMaterialiRowChanged(this, new tblMaterialiRowChangeEvent(((tblMaterialiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblMaterialiRowChanging != null)) {
                    this.tblMaterialiRowChanging(this, new tblMaterialiRowChangeEvent(((tblMaterialiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblMaterialiRowDeleted != null)) {
                    this.tblMaterialiRowDeleted(this, new tblMaterialiRowChangeEvent(((tblMaterialiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblMaterialiRowDeleting != null)) {
                    this.tblMaterialiRowDeleting(this, new tblMaterialiRowChangeEvent(((tblMaterialiRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblMaterialiRow(tblMaterialiRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblMaterialiRow : global::System.Data.DataRow {
            
            private tblMaterialiDataTable tabletblMateriali;
            
            internal tblMaterialiRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblMateriali = ((tblMaterialiDataTable)(this.Table));
            }
            
            public int IDMateriale {
                get {
                    try {
                        return ((int)(this[this.tabletblMateriali.IDMaterialeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblMateriali.IDMaterialeColumn] = value;
                }
            }
            
            public int IDIntervento {
                get {
                    try {
                        return ((int)(this[this.tabletblMateriali.IDInterventoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblMateriali.IDInterventoColumn] = value;
                }
            }
            
            public string Descrizione {
                get {
                    try {
                        return ((string)(this[this.tabletblMateriali.DescrizioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblMateriali.DescrizioneColumn] = value;
                }
            }
            
            public string NomeFile {
                get {
                    try {
                        return ((string)(this[this.tabletblMateriali.NomeFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblMateriali.NomeFileColumn] = value;
                }
            }
            
            public global::System.DateTime DataIns {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblMateriali.DataInsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblMateriali.DataInsColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblNazioniDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIDNazione;
            
            private global::System.Data.DataColumn columnSigla;
            
            private global::System.Data.DataColumn columnDescrizione;
            
            public tblNazioniDataTable() {
                this.TableName = "tblNazioni";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn IDNazioneColumn {
                get {
                    return this.columnIDNazione;
                }
            }
            
            public global::System.Data.DataColumn SiglaColumn {
                get {
                    return this.columnSigla;
                }
            }
            
            public global::System.Data.DataColumn DescrizioneColumn {
                get {
                    return this.columnDescrizione;
                }
            }
            
            public tblNazioniRow this[int index] {
                get {
                    return ((tblNazioniRow)(this.Rows[index]));
                }
            }
            
            public event tblNazioniRowChangeEventHandler tblNazioniRowChanging;
            
            public event tblNazioniRowChangeEventHandler tblNazioniRowChanged;
            
            public event tblNazioniRowChangeEventHandler tblNazioniRowDeleting;
            
            public event tblNazioniRowChangeEventHandler tblNazioniRowDeleted;
            
            public void AddtblNazioniRow(tblNazioniRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblNazioniDataTable cln = ((tblNazioniDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblNazioniDataTable();
            }
            
            internal void InitVars() {
                this.columnIDNazione = base.Columns["IDNazione"];
                this.columnSigla = base.Columns["Sigla"];
                this.columnDescrizione = base.Columns["Descrizione"];
            }
            
            private void InitClass() {
                this.columnIDNazione = new global::System.Data.DataColumn("IDNazione", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDNazione);
                this.columnSigla = new global::System.Data.DataColumn("Sigla", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSigla);
                this.columnDescrizione = new global::System.Data.DataColumn("Descrizione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescrizione);
            }
            
            public tblNazioniRow NewtblNazioniRow() {
                return ((tblNazioniRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblNazioniRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblNazioniRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblNazioniRowChanged != null)) {
                    this.tblNazioniRowChanged(this, new tblNazioniRowChangeEvent(((tblNazioniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblNazioniRowChanging != null)) {
                    this.tblNazioniRowChanging(this, new tblNazioniRowChangeEvent(((tblNazioniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblNazioniRowDeleted != null)) {
                    this.tblNazioniRowDeleted(this, new tblNazioniRowChangeEvent(((tblNazioniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblNazioniRowDeleting != null)) {
                    this.tblNazioniRowDeleting(this, new tblNazioniRowChangeEvent(((tblNazioniRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblNazioniRow(tblNazioniRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblNazioniRow : global::System.Data.DataRow {
            
            private tblNazioniDataTable tabletblNazioni;
            
            internal tblNazioniRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblNazioni = ((tblNazioniDataTable)(this.Table));
            }
            
            public int IDNazione {
                get {
                    try {
                        return ((int)(this[this.tabletblNazioni.IDNazioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblNazioni.IDNazioneColumn] = value;
                }
            }
            
            public string Sigla {
                get {
                    try {
                        return ((string)(this[this.tabletblNazioni.SiglaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblNazioni.SiglaColumn] = value;
                }
            }
            
            public string Descrizione {
                get {
                    try {
                        return ((string)(this[this.tabletblNazioni.DescrizioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblNazioni.DescrizioneColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblOrdiniDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnCodice;
            
            private global::System.Data.DataColumn columnDescrizione;
            
            private global::System.Data.DataColumn columnQuantita;
            
            private global::System.Data.DataColumn columnNote;
            
            public tblOrdiniDataTable() {
                this.TableName = "tblOrdini";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn CodiceColumn {
                get {
                    return this.columnCodice;
                }
            }
            
            public global::System.Data.DataColumn DescrizioneColumn {
                get {
                    return this.columnDescrizione;
                }
            }
            
            public global::System.Data.DataColumn QuantitaColumn {
                get {
                    return this.columnQuantita;
                }
            }
            
            public global::System.Data.DataColumn NoteColumn {
                get {
                    return this.columnNote;
                }
            }
            
            public tblOrdiniRow this[int index] {
                get {
                    return ((tblOrdiniRow)(this.Rows[index]));
                }
            }
            
            public event tblOrdiniRowChangeEventHandler tblOrdiniRowChanging;
            
            public event tblOrdiniRowChangeEventHandler tblOrdiniRowChanged;
            
            public event tblOrdiniRowChangeEventHandler tblOrdiniRowDeleting;
            
            public event tblOrdiniRowChangeEventHandler tblOrdiniRowDeleted;
            
            public void AddtblOrdiniRow(tblOrdiniRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblOrdiniDataTable cln = ((tblOrdiniDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblOrdiniDataTable();
            }
            
            internal void InitVars() {
                this.columnCodice = base.Columns["Codice"];
                this.columnDescrizione = base.Columns["Descrizione"];
                this.columnQuantita = base.Columns["Quantita"];
                this.columnNote = base.Columns["Note"];
            }
            
            private void InitClass() {
                this.columnCodice = new global::System.Data.DataColumn("Codice", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodice);
                this.columnDescrizione = new global::System.Data.DataColumn("Descrizione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescrizione);
                this.columnQuantita = new global::System.Data.DataColumn("Quantita", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantita);
                this.columnNote = new global::System.Data.DataColumn("Note", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNote);
            }
            
            public tblOrdiniRow NewtblOrdiniRow() {
                return ((tblOrdiniRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblOrdiniRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblOrdiniRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblOrdiniRowChanged != null)) {
                    this.tblOrdiniRowChanged(this, new tblOrdiniRowChangeEvent(((tblOrdiniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblOrdiniRowChanging != null)) {
                    this.tblOrdiniRowChanging(this, new tblOrdiniRowChangeEvent(((tblOrdiniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblOrdiniRowDeleted != null)) {
                    this.tblOrdiniRowDeleted(this, new tblOrdiniRowChangeEvent(((tblOrdiniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblOrdiniRowDeleting != null)) {
                    this.tblOrdiniRowDeleting(this, new tblOrdiniRowChangeEvent(((tblOrdiniRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblOrdiniRow(tblOrdiniRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblOrdiniRow : global::System.Data.DataRow {
            
            private tblOrdiniDataTable tabletblOrdini;
            
            internal tblOrdiniRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblOrdini = ((tblOrdiniDataTable)(this.Table));
            }
            
            public string Codice {
                get {
                    try {
                        return ((string)(this[this.tabletblOrdini.CodiceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblOrdini.CodiceColumn] = value;
                }
            }
            
            public string Descrizione {
                get {
                    try {
                        return ((string)(this[this.tabletblOrdini.DescrizioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblOrdini.DescrizioneColumn] = value;
                }
            }
            
            public int Quantita {
                get {
                    try {
                        return ((int)(this[this.tabletblOrdini.QuantitaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblOrdini.QuantitaColumn] = value;
                }
            }
            
            public string Note {
                get {
                    try {
                        return ((string)(this[this.tabletblOrdini.NoteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblOrdini.NoteColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblProveDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnIDProva;
            
            private global::System.Data.DataColumn columnIDTipoProva;
            
            private global::System.Data.DataColumn columnidVeicolo;
            
            private global::System.Data.DataColumn columnidIntervento;
            
            private global::System.Data.DataColumn columnDataProva;
            
            private global::System.Data.DataColumn columnOraInizio;
            
            private global::System.Data.DataColumn columnOraFine;
            
            private global::System.Data.DataColumn columnDescrizione;
            
            private global::System.Data.DataColumn columnEsito;
            
            private global::System.Data.DataColumn columnElimina;
            
            public tblProveDataTable() {
                this.TableName = "tblProve";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn IDProvaColumn {
                get {
                    return this.columnIDProva;
                }
            }
            
            public global::System.Data.DataColumn IDTipoProvaColumn {
                get {
                    return this.columnIDTipoProva;
                }
            }
            
            public global::System.Data.DataColumn idVeicoloColumn {
                get {
                    return this.columnidVeicolo;
                }
            }
            
            public global::System.Data.DataColumn idInterventoColumn {
                get {
                    return this.columnidIntervento;
                }
            }
            
            public global::System.Data.DataColumn DataProvaColumn {
                get {
                    return this.columnDataProva;
                }
            }
            
            public global::System.Data.DataColumn OraInizioColumn {
                get {
                    return this.columnOraInizio;
                }
            }
            
            public global::System.Data.DataColumn OraFineColumn {
                get {
                    return this.columnOraFine;
                }
            }
            
            public global::System.Data.DataColumn DescrizioneColumn {
                get {
                    return this.columnDescrizione;
                }
            }
            
            public global::System.Data.DataColumn EsitoColumn {
                get {
                    return this.columnEsito;
                }
            }
            
            public global::System.Data.DataColumn EliminaColumn {
                get {
                    return this.columnElimina;
                }
            }
            
            public tblProveRow this[int index] {
                get {
                    return ((tblProveRow)(this.Rows[index]));
                }
            }
            
            public event tblProveRowChangeEventHandler tblProveRowChanging;
            
            public event tblProveRowChangeEventHandler tblProveRowChanged;
            
            public event tblProveRowChangeEventHandler tblProveRowDeleting;
            
            public event tblProveRowChangeEventHandler tblProveRowDeleted;
            
            public void AddtblProveRow(tblProveRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblProveDataTable cln = ((tblProveDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblProveDataTable();
            }
            
            internal void InitVars() {
                this.columnIDProva = base.Columns["IDProva"];
                this.columnIDTipoProva = base.Columns["IDTipoProva"];
                this.columnidVeicolo = base.Columns["idVeicolo"];
                this.columnidIntervento = base.Columns["idIntervento"];
                this.columnDataProva = base.Columns["DataProva"];
                this.columnOraInizio = base.Columns["OraInizio"];
                this.columnOraFine = base.Columns["OraFine"];
                this.columnDescrizione = base.Columns["Descrizione"];
                this.columnEsito = base.Columns["Esito"];
                this.columnElimina = base.Columns["Elimina"];
            }
            
            private void InitClass() {
                this.columnIDProva = new global::System.Data.DataColumn("IDProva", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDProva);
                this.columnIDTipoProva = new global::System.Data.DataColumn("IDTipoProva", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDTipoProva);
                this.columnidVeicolo = new global::System.Data.DataColumn("idVeicolo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidVeicolo);
                this.columnidIntervento = new global::System.Data.DataColumn("idIntervento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidIntervento);
                this.columnDataProva = new global::System.Data.DataColumn("DataProva", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataProva);
                this.columnOraInizio = new global::System.Data.DataColumn("OraInizio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOraInizio);
                this.columnOraFine = new global::System.Data.DataColumn("OraFine", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOraFine);
                this.columnDescrizione = new global::System.Data.DataColumn("Descrizione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescrizione);
                this.columnEsito = new global::System.Data.DataColumn("Esito", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEsito);
                this.columnElimina = new global::System.Data.DataColumn("Elimina", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElimina);
                this.columnElimina.DefaultValue = "Elimina";
            }
            
            public tblProveRow NewtblProveRow() {
                return ((tblProveRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblProveRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblProveRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblProveRowChanged != null)) {
                    this.tblProveRowChanged(this, new tblProveRowChangeEvent(((tblProveRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblProveRowChanging != null)) {
                    this.tblProveRowChanging(this, new tblProveRowChangeEvent(((tblProveRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblProveRowDeleted != null)) {
                    this.tblProveRowDeleted(this, new tblProveRowChangeEvent(((tblProveRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblProveRowDeleting != null)) {
                    this.tblProveRowDeleting(this, new tblProveRowChangeEvent(((tblProveRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblProveRow(tblProveRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblProveRow : global::System.Data.DataRow {
            
            private tblProveDataTable tabletblProve;
            
            internal tblProveRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblProve = ((tblProveDataTable)(this.Table));
            }
            
            public int IDProva {
                get {
                    try {
                        return ((int)(this[this.tabletblProve.IDProvaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblProve.IDProvaColumn] = value;
                }
            }
            
            public int IDTipoProva {
                get {
                    try {
                        return ((int)(this[this.tabletblProve.IDTipoProvaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblProve.IDTipoProvaColumn] = value;
                }
            }
            
            public int idVeicolo {
                get {
                    try {
                        return ((int)(this[this.tabletblProve.idVeicoloColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblProve.idVeicoloColumn] = value;
                }
            }
            
            public int idIntervento {
                get {
                    try {
                        return ((int)(this[this.tabletblProve.idInterventoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblProve.idInterventoColumn] = value;
                }
            }
            
            public int DataProva {
                get {
                    try {
                        return ((int)(this[this.tabletblProve.DataProvaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblProve.DataProvaColumn] = value;
                }
            }
            
            public string OraInizio {
                get {
                    try {
                        return ((string)(this[this.tabletblProve.OraInizioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblProve.OraInizioColumn] = value;
                }
            }
            
            public string OraFine {
                get {
                    try {
                        return ((string)(this[this.tabletblProve.OraFineColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblProve.OraFineColumn] = value;
                }
            }
            
            public string Descrizione {
                get {
                    try {
                        return ((string)(this[this.tabletblProve.DescrizioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblProve.DescrizioneColumn] = value;
                }
            }
            
            public string Esito {
                get {
                    try {
                        return ((string)(this[this.tabletblProve.EsitoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblProve.EsitoColumn] = value;
                }
            }
            
            public string Elimina {
                get {
                    try {
                        return ((string)(this[this.tabletblProve.EliminaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblProve.EliminaColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblTarghePresentiDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnTarga;
            
            private global::System.Data.DataColumn columnTelaio;
            
            private global::System.Data.DataColumn columnCliente;
            
            private global::System.Data.DataColumn columnidcliente;
            
            private global::System.Data.DataColumn columnidVeicolo;
            
            private global::System.Data.DataColumn columnVettura;
            
            private global::System.Data.DataColumn columnVarianteVeicolo;
            
            private global::System.Data.DataColumn columnRagioneSociale;
            
            private global::System.Data.DataColumn columntot;
            
            public tblTarghePresentiDataTable() {
                this.TableName = "tblTarghePresenti";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn TargaColumn {
                get {
                    return this.columnTarga;
                }
            }
            
            public global::System.Data.DataColumn TelaioColumn {
                get {
                    return this.columnTelaio;
                }
            }
            
            public global::System.Data.DataColumn ClienteColumn {
                get {
                    return this.columnCliente;
                }
            }
            
            public global::System.Data.DataColumn idclienteColumn {
                get {
                    return this.columnidcliente;
                }
            }
            
            public global::System.Data.DataColumn idVeicoloColumn {
                get {
                    return this.columnidVeicolo;
                }
            }
            
            public global::System.Data.DataColumn VetturaColumn {
                get {
                    return this.columnVettura;
                }
            }
            
            public global::System.Data.DataColumn VarianteVeicoloColumn {
                get {
                    return this.columnVarianteVeicolo;
                }
            }
            
            public global::System.Data.DataColumn RagioneSocialeColumn {
                get {
                    return this.columnRagioneSociale;
                }
            }
            
            public global::System.Data.DataColumn totColumn {
                get {
                    return this.columntot;
                }
            }
            
            public tblTarghePresentiRow this[int index] {
                get {
                    return ((tblTarghePresentiRow)(this.Rows[index]));
                }
            }
            
            public event tblTarghePresentiRowChangeEventHandler tblTarghePresentiRowChanging;
            
            public event tblTarghePresentiRowChangeEventHandler tblTarghePresentiRowChanged;
            
            public event tblTarghePresentiRowChangeEventHandler tblTarghePresentiRowDeleting;
            
            public event tblTarghePresentiRowChangeEventHandler tblTarghePresentiRowDeleted;
            
            public void AddtblTarghePresentiRow(tblTarghePresentiRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblTarghePresentiDataTable cln = ((tblTarghePresentiDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblTarghePresentiDataTable();
            }
            
            internal void InitVars() {
                this.columnTarga = base.Columns["Targa"];
                this.columnTelaio = base.Columns["Telaio"];
                this.columnCliente = base.Columns["Cliente"];
                this.columnidcliente = base.Columns["idcliente"];
                this.columnidVeicolo = base.Columns["idVeicolo"];
                this.columnVettura = base.Columns["Vettura"];
                this.columnVarianteVeicolo = base.Columns["VarianteVeicolo"];
                this.columnRagioneSociale = base.Columns["RagioneSociale"];
                this.columntot = base.Columns["tot"];
            }
            
            private void InitClass() {
                this.columnTarga = new global::System.Data.DataColumn("Targa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTarga);
                this.columnTelaio = new global::System.Data.DataColumn("Telaio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelaio);
                this.columnCliente = new global::System.Data.DataColumn("Cliente", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCliente);
                this.columnidcliente = new global::System.Data.DataColumn("idcliente", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidcliente);
                this.columnidVeicolo = new global::System.Data.DataColumn("idVeicolo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidVeicolo);
                this.columnVettura = new global::System.Data.DataColumn("Vettura", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVettura);
                this.columnVarianteVeicolo = new global::System.Data.DataColumn("VarianteVeicolo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarianteVeicolo);
                this.columnRagioneSociale = new global::System.Data.DataColumn("RagioneSociale", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRagioneSociale);
                this.columntot = new global::System.Data.DataColumn("tot", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntot);
            }
            
            public tblTarghePresentiRow NewtblTarghePresentiRow() {
                return ((tblTarghePresentiRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblTarghePresentiRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblTarghePresentiRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblTarghePresentiRowChanged != null)) {
                    this.tblTarghePresentiRowChanged(this, new tblTarghePresentiRowChangeEvent(((tblTarghePresentiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblTarghePresentiRowChanging != null)) {
                    this.tblTarghePresentiRowChanging(this, new tblTarghePresentiRowChangeEvent(((tblTarghePresentiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblTarghePresentiRowDeleted != null)) {
                    this.tblTarghePresentiRowDeleted(this, new tblTarghePresentiRowChangeEvent(((tblTarghePresentiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblTarghePresentiRowDeleting != null)) {
                    this.tblTarghePresentiRowDeleting(this, new tblTarghePresentiRowChangeEvent(((tblTarghePresentiRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblTarghePresentiRow(tblTarghePresentiRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblTarghePresentiRow : global::System.Data.DataRow {
            
            private tblTarghePresentiDataTable tabletblTarghePresenti;
            
            internal tblTarghePresentiRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblTarghePresenti = ((tblTarghePresentiDataTable)(this.Table));
            }
            
            public string Targa {
                get {
                    try {
                        return ((string)(this[this.tabletblTarghePresenti.TargaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTarghePresenti.TargaColumn] = value;
                }
            }
            
            public string Telaio {
                get {
                    try {
                        return ((string)(this[this.tabletblTarghePresenti.TelaioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTarghePresenti.TelaioColumn] = value;
                }
            }
            
            public string Cliente {
                get {
                    try {
                        return ((string)(this[this.tabletblTarghePresenti.ClienteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTarghePresenti.ClienteColumn] = value;
                }
            }
            
            public int idcliente {
                get {
                    try {
                        return ((int)(this[this.tabletblTarghePresenti.idclienteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTarghePresenti.idclienteColumn] = value;
                }
            }
            
            public int idVeicolo {
                get {
                    try {
                        return ((int)(this[this.tabletblTarghePresenti.idVeicoloColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTarghePresenti.idVeicoloColumn] = value;
                }
            }
            
            public string Vettura {
                get {
                    try {
                        return ((string)(this[this.tabletblTarghePresenti.VetturaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTarghePresenti.VetturaColumn] = value;
                }
            }
            
            public string VarianteVeicolo {
                get {
                    try {
                        return ((string)(this[this.tabletblTarghePresenti.VarianteVeicoloColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTarghePresenti.VarianteVeicoloColumn] = value;
                }
            }
            
            public string RagioneSociale {
                get {
                    try {
                        return ((string)(this[this.tabletblTarghePresenti.RagioneSocialeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTarghePresenti.RagioneSocialeColumn] = value;
                }
            }
            
            public int tot {
                get {
                    try {
                        return ((int)(this[this.tabletblTarghePresenti.totColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTarghePresenti.totColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblTraduzioniDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnIDTraduzione;
            
            private global::System.Data.DataColumn columnLCID;
            
            private global::System.Data.DataColumn columnDescrizione;
            
            private global::System.Data.DataColumn columnDataIns;
            
            private global::System.Data.DataColumn columnOperatoreIns;
            
            public tblTraduzioniDataTable() {
                this.TableName = "tblTraduzioni";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            public global::System.Data.DataColumn IDTraduzioneColumn {
                get {
                    return this.columnIDTraduzione;
                }
            }
            
            public global::System.Data.DataColumn LCIDColumn {
                get {
                    return this.columnLCID;
                }
            }
            
            public global::System.Data.DataColumn DescrizioneColumn {
                get {
                    return this.columnDescrizione;
                }
            }
            
            public global::System.Data.DataColumn DataInsColumn {
                get {
                    return this.columnDataIns;
                }
            }
            
            public global::System.Data.DataColumn OperatoreInsColumn {
                get {
                    return this.columnOperatoreIns;
                }
            }
            
            public tblTraduzioniRow this[int index] {
                get {
                    return ((tblTraduzioniRow)(this.Rows[index]));
                }
            }
            
            public event tblTraduzioniRowChangeEventHandler tblTraduzioniRowChanging;
            
            public event tblTraduzioniRowChangeEventHandler tblTraduzioniRowChanged;
            
            public event tblTraduzioniRowChangeEventHandler tblTraduzioniRowDeleting;
            
            public event tblTraduzioniRowChangeEventHandler tblTraduzioniRowDeleted;
            
            public void AddtblTraduzioniRow(tblTraduzioniRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblTraduzioniDataTable cln = ((tblTraduzioniDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblTraduzioniDataTable();
            }
            
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnIDTraduzione = base.Columns["IDTraduzione"];
                this.columnLCID = base.Columns["LCID"];
                this.columnDescrizione = base.Columns["Descrizione"];
                this.columnDataIns = base.Columns["DataIns"];
                this.columnOperatoreIns = base.Columns["OperatoreIns"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnIDTraduzione = new global::System.Data.DataColumn("IDTraduzione", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDTraduzione);
                this.columnLCID = new global::System.Data.DataColumn("LCID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLCID);
                this.columnDescrizione = new global::System.Data.DataColumn("Descrizione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescrizione);
                this.columnDataIns = new global::System.Data.DataColumn("DataIns", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataIns);
                this.columnOperatoreIns = new global::System.Data.DataColumn("OperatoreIns", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatoreIns);
            }
            
            public tblTraduzioniRow NewtblTraduzioniRow() {
                return ((tblTraduzioniRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblTraduzioniRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblTraduzioniRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblTraduzioniRowChanged != null)) {
                    this.tblTraduzioniRowChanged(this, new tblTraduzioniRowChangeEvent(((tblTraduzioniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblTraduzioniRowChanging != null)) {
                    this.tblTraduzioniRowChanging(this, new tblTraduzioniRowChangeEvent(((tblTraduzioniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblTraduzioniRowDeleted != null)) {
                    this.tblTraduzioniRowDeleted(this, new tblTraduzioniRowChangeEvent(((tblTraduzioniRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblTraduzioniRowDeleting != null)) {
                    this.tblTraduzioniRowDeleting(this, new tblTraduzioniRowChangeEvent(((tblTraduzioniRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblTraduzioniRow(tblTraduzioniRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblTraduzioniRow : global::System.Data.DataRow {
            
            private tblTraduzioniDataTable tabletblTraduzioni;
            
            internal tblTraduzioniRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblTraduzioni = ((tblTraduzioniDataTable)(this.Table));
            }
            
            public int ID {
                get {
                    try {
                        return ((int)(this[this.tabletblTraduzioni.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTraduzioni.IDColumn] = value;
                }
            }
            
            public int IDTraduzione {
                get {
                    try {
                        return ((int)(this[this.tabletblTraduzioni.IDTraduzioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTraduzioni.IDTraduzioneColumn] = value;
                }
            }
            
            public int LCID {
                get {
                    try {
                        return ((int)(this[this.tabletblTraduzioni.LCIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTraduzioni.LCIDColumn] = value;
                }
            }
            
            public string Descrizione {
                get {
                    try {
                        return ((string)(this[this.tabletblTraduzioni.DescrizioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTraduzioni.DescrizioneColumn] = value;
                }
            }
            
            public string DataIns {
                get {
                    try {
                        return ((string)(this[this.tabletblTraduzioni.DataInsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTraduzioni.DataInsColumn] = value;
                }
            }
            
            public string OperatoreIns {
                get {
                    try {
                        return ((string)(this[this.tabletblTraduzioni.OperatoreInsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblTraduzioni.OperatoreInsColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblVeicoliPresentiDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidVeicolo;
            
            private global::System.Data.DataColumn columnTarga;
            
            private global::System.Data.DataColumn columnTelaio;
            
            private global::System.Data.DataColumn columnVarianteVeicolo;
            
            private global::System.Data.DataColumn columnMarca;
            
            private global::System.Data.DataColumn columnModello;
            
            private global::System.Data.DataColumn columnidCliente;
            
            private global::System.Data.DataColumn columnpathid;
            
            private global::System.Data.DataColumn columnElimina;
            
            private global::System.Data.DataColumn columnModifica;
            
            public tblVeicoliPresentiDataTable() {
                this.TableName = "tblVeicoliPresenti";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn idVeicoloColumn {
                get {
                    return this.columnidVeicolo;
                }
            }
            
            public global::System.Data.DataColumn TargaColumn {
                get {
                    return this.columnTarga;
                }
            }
            
            public global::System.Data.DataColumn TelaioColumn {
                get {
                    return this.columnTelaio;
                }
            }
            
            public global::System.Data.DataColumn VarianteVeicoloColumn {
                get {
                    return this.columnVarianteVeicolo;
                }
            }
            
            public global::System.Data.DataColumn MarcaColumn {
                get {
                    return this.columnMarca;
                }
            }
            
            public global::System.Data.DataColumn ModelloColumn {
                get {
                    return this.columnModello;
                }
            }
            
            public global::System.Data.DataColumn idClienteColumn {
                get {
                    return this.columnidCliente;
                }
            }
            
            public global::System.Data.DataColumn pathidColumn {
                get {
                    return this.columnpathid;
                }
            }
            
            public global::System.Data.DataColumn EliminaColumn {
                get {
                    return this.columnElimina;
                }
            }
            
            public global::System.Data.DataColumn ModificaColumn {
                get {
                    return this.columnModifica;
                }
            }
            
            public tblVeicoliPresentiRow this[int index] {
                get {
                    return ((tblVeicoliPresentiRow)(this.Rows[index]));
                }
            }
            
            public event tblVeicoliPresentiRowChangeEventHandler tblVeicoliPresentiRowChanging;
            
            public event tblVeicoliPresentiRowChangeEventHandler tblVeicoliPresentiRowChanged;
            
            public event tblVeicoliPresentiRowChangeEventHandler tblVeicoliPresentiRowDeleting;
            
            public event tblVeicoliPresentiRowChangeEventHandler tblVeicoliPresentiRowDeleted;
            
            public void AddtblVeicoliPresentiRow(tblVeicoliPresentiRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblVeicoliPresentiDataTable cln = ((tblVeicoliPresentiDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblVeicoliPresentiDataTable();
            }
            
            internal void InitVars() {
                this.columnidVeicolo = base.Columns["idVeicolo"];
                this.columnTarga = base.Columns["Targa"];
                this.columnTelaio = base.Columns["Telaio"];
                this.columnVarianteVeicolo = base.Columns["VarianteVeicolo"];
                this.columnMarca = base.Columns["Marca"];
                this.columnModello = base.Columns["Modello"];
                this.columnidCliente = base.Columns["idCliente"];
                this.columnpathid = base.Columns["pathid"];
                this.columnElimina = base.Columns["Elimina"];
                this.columnModifica = base.Columns["Modifica"];
            }
            
            private void InitClass() {
                this.columnidVeicolo = new global::System.Data.DataColumn("idVeicolo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidVeicolo);
                this.columnTarga = new global::System.Data.DataColumn("Targa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTarga);
                this.columnTelaio = new global::System.Data.DataColumn("Telaio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTelaio);
                this.columnVarianteVeicolo = new global::System.Data.DataColumn("VarianteVeicolo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVarianteVeicolo);
                this.columnMarca = new global::System.Data.DataColumn("Marca", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMarca);
                this.columnModello = new global::System.Data.DataColumn("Modello", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModello);
                this.columnidCliente = new global::System.Data.DataColumn("idCliente", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCliente);
                this.columnpathid = new global::System.Data.DataColumn("pathid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpathid);
                this.columnElimina = new global::System.Data.DataColumn("Elimina", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElimina);
                this.columnModifica = new global::System.Data.DataColumn("Modifica", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifica);
                this.columnElimina.DefaultValue = "Elimina";
                this.columnModifica.DefaultValue = "Modifica";
            }
            
            public tblVeicoliPresentiRow NewtblVeicoliPresentiRow() {
                return ((tblVeicoliPresentiRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblVeicoliPresentiRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblVeicoliPresentiRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblVeicoliPresentiRowChanged != null)) {
                    this.tblVeicoliPresentiRowChanged(this, new tblVeicoliPresentiRowChangeEvent(((tblVeicoliPresentiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblVeicoliPresentiRowChanging != null)) {
                    this.tblVeicoliPresentiRowChanging(this, new tblVeicoliPresentiRowChangeEvent(((tblVeicoliPresentiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblVeicoliPresentiRowDeleted != null)) {
                    this.tblVeicoliPresentiRowDeleted(this, new tblVeicoliPresentiRowChangeEvent(((tblVeicoliPresentiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblVeicoliPresentiRowDeleting != null)) {
                    this.tblVeicoliPresentiRowDeleting(this, new tblVeicoliPresentiRowChangeEvent(((tblVeicoliPresentiRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblVeicoliPresentiRow(tblVeicoliPresentiRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblVeicoliPresentiRow : global::System.Data.DataRow {
            
            private tblVeicoliPresentiDataTable tabletblVeicoliPresenti;
            
            internal tblVeicoliPresentiRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblVeicoliPresenti = ((tblVeicoliPresentiDataTable)(this.Table));
            }
            
            public int idVeicolo {
                get {
                    try {
                        return ((int)(this[this.tabletblVeicoliPresenti.idVeicoloColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoliPresenti.idVeicoloColumn] = value;
                }
            }
            
            public string Targa {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoliPresenti.TargaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoliPresenti.TargaColumn] = value;
                }
            }
            
            public string Telaio {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoliPresenti.TelaioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoliPresenti.TelaioColumn] = value;
                }
            }
            
            public string VarianteVeicolo {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoliPresenti.VarianteVeicoloColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoliPresenti.VarianteVeicoloColumn] = value;
                }
            }
            
            public string Marca {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoliPresenti.MarcaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoliPresenti.MarcaColumn] = value;
                }
            }
            
            public string Modello {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoliPresenti.ModelloColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoliPresenti.ModelloColumn] = value;
                }
            }
            
            public int idCliente {
                get {
                    try {
                        return ((int)(this[this.tabletblVeicoliPresenti.idClienteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoliPresenti.idClienteColumn] = value;
                }
            }
            
            public string pathid {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoliPresenti.pathidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoliPresenti.pathidColumn] = value;
                }
            }
            
            public string Elimina {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoliPresenti.EliminaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoliPresenti.EliminaColumn] = value;
                }
            }
            
            public string Modifica {
                get {
                    try {
                        return ((string)(this[this.tabletblVeicoliPresenti.ModificaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblVeicoliPresenti.ModificaColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblVeicoliDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnTarga;
            
            private global::System.Data.DataColumn columnTelaio;
            
            private global::System.Data.DataColumn columnVarianteVeicolo;
            
            private global::System.Data.DataColumn columnCategoria;
            
            private global::System.Data.DataColumn columnMarca;
            
            private global::System.Data.DataColumn columnModello;
            
            private global::System.Data.DataColumn columnMotorizzazione;
            
            private global::System.Data.DataColumn columnCodiceMotore;
            
            private global::System.Data.DataColumn columnidCliente;
            
            private global::System.Data.DataColumn columnDataInserimento;
            
            private global::System.Data.DataColumn columnSilhouette;
            
            private global::System.Data.DataColumn columnPeriodo;
            
            private global::System.Data.DataColumn columnidVeicolo;
            
            private global::System.Data.DataColumn columnGBLLanguage;
            
            private global::System.Data.DataColumn columnNazione;
            
            private global::System.Data.DataColumn columnNotes;
            
            private global::System.Data.DataColumn columnData_Immatricolazione;
            
            private global::System.Data.DataColumn columnKilometri;
            
            private global::System.Data.DataColumn columnDataRevisione;
            
            private global::System.Data.DataColumn columnElimina;
            
            private global::System.Data.DataColumn columnModifica;
            
            private global::System.Data.DataColumn columnAlimentazione;
            
            private global::System.Data.DataColumn columncarburante;
            
            private global::System.Data.DataColumn columncarburante2;
            
            private global::System.Data.DataColumn columnTempi;
            
            private global::System.Data.DataColumn columnTubiScarico;
            
            private global::System.Data.DataColumn columnDIS;
            
            private global::System.Data.DataColumn columnAutobus;
            
            private global::System.Data.DataColumn columnDirettiva_70;
            
            private global::System.Data.DataColumn columnDirettiva_9439;
            
            private global::System.Data.DataColumn columnNormative;
            
            private global::System.Data.DataColumn columnMinimo;
            
            private global::System.Data.DataColumn columnMinimoAcc_min;
            
            private global::System.Data.DataColumn columnMinimoAcc_max;
            
            private global::System.Data.DataColumn columnLambda;
            
            private global::System.Data.DataColumn columnOpacita;
            
            private global::System.Data.DataColumn columnidIntervento;
            
            private global::System.Data.DataColumn columnpathid;
            
            public tblVeicoliDataTable() {
                this.TableName = "tblVeicoli";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn TargaColumn {
                get {
                    return this.columnTarga;
                }
            }
            
            public global::System.Data.DataColumn TelaioColumn {
                get {
                    return this.columnTelaio;
                }
            }
            
            public global::System.Data.DataColumn VarianteVeicoloColumn {
                get {
                    return this.columnVarianteVeicolo;
                }
            }
            
            public global::System.Data.DataColumn CategoriaColumn {
                get {
                    return this.columnCategoria;
                }
            }
            
            public global::System.Data.DataColumn MarcaColumn {
                get {
                    return this.columnMarca;
                }
            }
            
            public global::System.Data.DataColumn ModelloColumn {
                get {
                    return this.columnModello;
                }
            }
            
            public global::System.Data.DataColumn MotorizzazioneColumn {
                get {
                    return this.columnMotorizzazione;
                }
            }
            
            public global::System.Data.DataColumn CodiceMotoreColumn {
                get {
                    return this.columnCodiceMotore;
                }
            }
            
            public global::System.Data.DataColumn idClienteColumn {
                get {
                    return this.columnidCliente;
                }
            }
            
            public global::System.Data.DataColumn DataInserimentoColumn {
                get {
                    return this.columnDataInserimento;
                }
            }
            
            public global::System.Data.DataColumn SilhouetteColumn {
                get {
                    return this.columnSilhouette;
                }
            }
            
            public global::System.Data.DataColumn PeriodoColumn {
                get {
                    return this.columnPeriodo;
                }
            }
            
            public global::System.Data.DataColumn idVeicoloColumn {
                get {
                    return this.columnidVeicolo;
                }
            }
            
            public global::System.Data.DataColumn GBLLanguageColumn {
                get {
                    return this.columnGBLLanguage;
                }
            }
            
            public global::System.Data.DataColumn NazioneColumn {
                get {
                    return this.columnNazione;
                }
            }
            
            public global::System.Data.DataColumn NotesColumn {
                get {
                    return this.columnNotes;
                }
            }
            
            public global::System.Data.DataColumn Data_ImmatricolazioneColumn {
                get {
                    return this.columnData_Immatricolazione;
                }
            }
            
            public global::System.Data.DataColumn KilometriColumn {
                get {
                    return this.columnKilometri;
                }
            }
            
            public global::System.Data.DataColumn DataRevisioneColumn {
                get {
                    return this.columnDataRevisione;
                }
            }
            
            public global::System.Data.DataColumn EliminaColumn {
                get {
                    return this.columnElimina;
                }
            }
            
            public global::System.Data.DataColumn ModificaColumn {
                get {
                    return this.columnModifica;
                }
            }
            
            public global::System.Data.DataColumn AlimentazioneColumn {
                get {
                    return this.columnAlimentazione;
                }
            }
            
            public global::System.Data.DataColumn carburanteColumn {
                get {
                    return this.columncarburante;
                }
            }
            
            public global::System.Data.DataColumn carburante2Column {
                get {
                    return this.columncarburante2;
                }
            }
            
            public global::System.Data.DataColumn TempiColumn {
                get {
                    return this.columnTempi;
                }
            }
            
            public global::System.Data.DataColumn TubiScaricoColumn {
                get {
                    return this.columnTubiScarico;
                }
            }
            
            public global::System.Data.DataColumn DISColumn {
                get {
                    return this.columnDIS;
                }
            }
            
            public global::System.Data.DataColumn AutobusColumn {
                get {
                    return this.columnAutobus;
                }
            }
            
            public global::System.Data.DataColumn Direttiva_70Column {
                get {
                    return this.columnDirettiva_70;
                }
            }
            
            public global::System.Data.DataColumn Direttiva_9439Column {
                get {
                    return this.columnDirettiva_9439;
                }
            }
            
            public global::System.Data.DataColumn NormativeColumn {
                get {
                    return this.columnNormative;
                }
            }
            
            public global::System.Data.DataColumn MinimoColumn {
                get {
                    return this.columnMinimo;
                }
            }
            
            public global::System.Data.DataColumn MinimoAcc_minColumn {
                get {
                    return this.columnMinimoAcc_min;
                }
            }
            
            public global::System.Data.DataColumn MinimoAcc_maxColumn {
                get {
                    return this.columnMinimoAcc_max;
                }
            }
            
            public global::System.Data.DataColumn LambdaColumn {
                get {
                    return this.columnLambda;
                }
            }
            
            public global::System.Data.DataColumn OpacitaColumn {
                get {
                    return this.columnOpacita;
                }
            }
            
            public global::System.Data.DataColumn idInterventoColumn {
                get {
                    return this.columnidIntervento;
                }
            }
            
            public global::System.Data.DataColumn pathidColumn {
                get {
                    return this.columnpathid;
                }
            }
            
            public tblVeicoliRow this[int index] {
                get {
                    return ((tblVeicoliRow)(this.Rows[index]));
                }
            }
            
            public event tblVeicoliRowChangeEventHandler tblVeicoliRowChanging;
            
            public event tblVeicoliRowChangeEventHandler tblVeicoliRowChanged;
            
            public event tblVeicoliRowChangeEventHandler tblVeicoliRowDeleting;
            
            public event tblVeicoliRowChangeEventHandler tblVeicoliRowDeleted;
            
            public void AddtblVeicoliRow(tblVeicoliRow row) {
                this.Rows.Add(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblinterventiSelezionatiDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnidIntervento;
            
            private global::System.Data.DataColumn columnDatains;
            
            private global::System.Data.DataColumn columnDescrizione;
            
            private global::System.Data.DataColumn columnStato;
            
            private global::System.Data.DataColumn columnkm;
            
            public tblinterventiSelezionatiDataTable() {
                this.TableName = "tblinterventiSelezionati";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public global::System.Data.DataColumn idInterventoColumn {
                get {
                    return this.columnidIntervento;
                }
            }
            
            public global::System.Data.DataColumn DatainsColumn {
                get {
                    return this.columnDatains;
                }
            }
            
            public global::System.Data.DataColumn DescrizioneColumn {
                get {
                    return this.columnDescrizione;
                }
            }
            
            public global::System.Data.DataColumn StatoColumn {
                get {
                    return this.columnStato;
                }
            }
            
            public global::System.Data.DataColumn kmColumn {
                get {
                    return this.columnkm;
                }
            }
            
            public tblinterventiSelezionatiRow this[int index] {
                get {
                    return ((tblinterventiSelezionatiRow)(this.Rows[index]));
                }
            }
            
            public event tblinterventiSelezionatiRowChangeEventHandler tblinterventiSelezionatiRowChanging;
            
            public event tblinterventiSelezionatiRowChangeEventHandler tblinterventiSelezionatiRowChanged;
            
            public event tblinterventiSelezionatiRowChangeEventHandler tblinterventiSelezionatiRowDeleting;
            
            public event tblinterventiSelezionatiRowChangeEventHandler tblinterventiSelezionatiRowDeleted;
            
            public void AddtblinterventiSelezionatiRow(tblinterventiSelezionatiRow row) {
                this.Rows.Add(row);
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                tblinterventiSelezionatiDataTable cln = ((tblinterventiSelezionatiDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblinterventiSelezionatiDataTable();
            }
            
            internal void InitVars() {
                this.columnidIntervento = base.Columns["idIntervento"];
                this.columnDatains = base.Columns["Datains"];
                this.columnDescrizione = base.Columns["Descrizione"];
                this.columnStato = base.Columns["Stato"];
                this.columnkm = base.Columns["km"];
            }
            
            private void InitClass() {
                this.columnidIntervento = new global::System.Data.DataColumn("idIntervento", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidIntervento);
                this.columnDatains = new global::System.Data.DataColumn("Datains", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDatains);
                this.columnDescrizione = new global::System.Data.DataColumn("Descrizione", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescrizione);
                this.columnStato = new global::System.Data.DataColumn("Stato", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStato);
                this.columnkm = new global::System.Data.DataColumn("km", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnkm);
            }
            
            public tblinterventiSelezionatiRow NewtblinterventiSelezionatiRow() {
                return ((tblinterventiSelezionatiRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblinterventiSelezionatiRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tblinterventiSelezionatiRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblinterventiSelezionatiRowChanged != null)) {
                    this.tblinterventiSelezionatiRowChanged(this, new tblinterventiSelezionatiRowChangeEvent(((tblinterventiSelezionatiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblinterventiSelezionatiRowChanging != null)) {
                    this.tblinterventiSelezionatiRowChanging(this, new tblinterventiSelezionatiRowChangeEvent(((tblinterventiSelezionatiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblinterventiSelezionatiRowDeleted != null)) {
                    this.tblinterventiSelezionatiRowDeleted(this, new tblinterventiSelezionatiRowChangeEvent(((tblinterventiSelezionatiRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblinterventiSelezionatiRowDeleting != null)) {
                    this.tblinterventiSelezionatiRowDeleting(this, new tblinterventiSelezionatiRowChangeEvent(((tblinterventiSelezionatiRow)(e.Row)), e.Action));
                }
            }
            
            public void RemovetblinterventiSelezionatiRow(tblinterventiSelezionatiRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblinterventiSelezionatiRow : global::System.Data.DataRow {
            
            private tblinterventiSelezionatiDataTable tabletblinterventiSelezionati;
            
            internal tblinterventiSelezionatiRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblinterventiSelezionati = ((tblinterventiSelezionatiDataTable)(this.Table));
            }
            
            public int idIntervento {
                get {
                    try {
                        return ((int)(this[this.tabletblinterventiSelezionati.idInterventoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblinterventiSelezionati.idInterventoColumn] = value;
                }
            }
            
            public global::System.DateTime Datains {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblinterventiSelezionati.DatainsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblinterventiSelezionati.DatainsColumn] = value;
                }
            }
            
            public string Descrizione {
                get {
                    try {
                        return ((string)(this[this.tabletblinterventiSelezionati.DescrizioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblinterventiSelezionati.DescrizioneColumn] = value;
                }
            }
            
            public string Stato {
                get {
                    try {
                        return ((string)(this[this.tabletblinterventiSelezionati.StatoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblinterventiSelezionati.StatoColumn] = value;
                }
            }
            
            public string km {
                get {
                    try {
                        return ((string)(this[this.tabletblinterventiSelezionati.kmColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblinterventiSelezionati.kmColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class ValoriProvaRowChangeEvent : global::System.EventArgs {
            private ValoriProvaRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public ValoriProvaRowChangeEvent(ValoriProvaRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ValoriProvaRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblClientiRowChangeEvent : global::System.EventArgs {
            private tblClientiRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblClientiRowChangeEvent(tblClientiRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblClientiRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblInterventiRowChangeEvent : global::System.EventArgs {
            private tblInterventiRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblInterventiRowChangeEvent(tblInterventiRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblInterventiRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblManutenzioneRowChangeEvent : global::System.EventArgs {
            private tblManutenzioneRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblManutenzioneRowChangeEvent(tblManutenzioneRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblManutenzioneRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblMaterialiRowChangeEvent : global::System.EventArgs {
            private tblMaterialiRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblMaterialiRowChangeEvent(tblMaterialiRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblMaterialiRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblNazioniRowChangeEvent : global::System.EventArgs {
            private tblNazioniRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblNazioniRowChangeEvent(tblNazioniRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblNazioniRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblOrdiniRowChangeEvent : global::System.EventArgs {
            private tblOrdiniRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblOrdiniRowChangeEvent(tblOrdiniRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblOrdiniRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblProveRowChangeEvent : global::System.EventArgs {
            private tblProveRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblProveRowChangeEvent(tblProveRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblProveRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblTarghePresentiRowChangeEvent : global::System.EventArgs {
            private tblTarghePresentiRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblTarghePresentiRowChangeEvent(tblTarghePresentiRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblTarghePresentiRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblTraduzioniRowChangeEvent : global::System.EventArgs {
            private tblTraduzioniRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblTraduzioniRowChangeEvent(tblTraduzioniRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblTraduzioniRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblVeicoliPresentiRowChangeEvent : global::System.EventArgs {
            private tblVeicoliPresentiRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblVeicoliPresentiRowChangeEvent(tblVeicoliPresentiRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblVeicoliPresentiRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblVeicoliRowChangeEvent : global::System.EventArgs {
            private tblVeicoliRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblVeicoliRowChangeEvent(tblVeicoliRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblVeicoliRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        public class tblinterventiSelezionatiRowChangeEvent : global::System.EventArgs {
            private tblinterventiSelezionatiRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblinterventiSelezionatiRowChangeEvent(tblinterventiSelezionatiRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblinterventiSelezionatiRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
