namespace ClientManager.DataS {
    
    
    /// <summary>
    ///Typed DataSet of the general print (InputOutput.PreparaStampaGenerale): the customer, the
    ///vehicle, its interventions, maintenances, tests and problems. WriteSchema puts this schema
    ///into the print file.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsStampe01 : global::System.Data.DataSet {
        
        public dsStampe01() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        public global::System.Data.DataTable Cliente {
            get {
                return this.Tables["Cliente"];
            }
        }
        
        public global::System.Data.DataTable Veicolo {
            get {
                return this.Tables["Veicolo"];
            }
        }
        
        public global::System.Data.DataTable interventi {
            get {
                return this.Tables["interventi"];
            }
        }
        
        public global::System.Data.DataTable manutenzione {
            get {
                return this.Tables["manutenzione"];
            }
        }
        
        public global::System.Data.DataTable prova {
            get {
                return this.Tables["prova"];
            }
        }
        
        public global::System.Data.DataTable problemi {
            get {
                return this.Tables["problemi"];
            }
        }
        
        private void InitClass() {
            this.DataSetName = "dsStampe01";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsStampe01.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("it-IT");
            this.EnforceConstraints = false;
            this.AddTable("Cliente", "Cognome", "Nome", "Ragione sociale", "Indirizzo", "Citta", "Provincia", "Cap", "Descrizione");
            this.AddTable("Veicolo", "Targa", "Telaio", "Data_Immatricolazione", "VarianteVeicolo", "Categoria", "Marca", "Modello", "Motorizzazione", "CodiceMotore", "Silhouette", "Periodo");
            this.AddTable("interventi", "Datains1", "Datains", "Descrizione", "Stato", "idIntervento", "idveicolo");
            this.AddTable("manutenzione", "Datains1", "idIntervento", "DataIns", "Descrizione");
            this.AddTable("prova", "Datains1", "IDProva", "idIntervento", "DataIns", "Descrizione");
            this.AddTable("problemi", "idIntervento", "Segnalato", "Noteprobsegnalato", "Riscontrato", "noteprobRiscontrato", "Risoloto", "NoteProbRisolto");
        }
        
        private void AddTable(string name, params string[] columns) {
            global::System.Data.DataTable table = new global::System.Data.DataTable(name);
            foreach (string column in columns) {
                table.Columns.Add(new global::System.Data.DataColumn(column, typeof(string), null, global::System.Data.MappingType.Element));
            }
            base.Tables.Add(table);
        }
    }
}
