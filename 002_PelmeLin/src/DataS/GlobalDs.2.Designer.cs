#pragma warning disable 1591

namespace PelmeLin.DataS {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GlobalDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class tblHeadManutenzioniRow : global::System.Data.DataRow {
            private tblHeadManutenzioniDataTable tabletblHeadManutenzioni;
            
            internal tblHeadManutenzioniRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblHeadManutenzioni = ((tblHeadManutenzioniDataTable)(this.Table));
            }
            
            public System.DateTime DataIns {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblHeadManutenzioni.DataInsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblHeadManutenzioni.DataInsColumn] = value;
                }
            }
            
            public string Tipo {
                get {
                    try {
                        return ((string)(this[this.tabletblHeadManutenzioni.TipoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblHeadManutenzioni.TipoColumn] = value;
                }
            }
            
            public string choise {
                get {
                    try {
                        return ((string)(this[this.tabletblHeadManutenzioni.choiseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblHeadManutenzioni.choiseColumn] = value;
                }
            }
            
            public int idTestataManutenzione {
                get {
                    try {
                        return ((int)(this[this.tabletblHeadManutenzioni.idTestataManutenzioneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblHeadManutenzioni.idTestataManutenzioneColumn] = value;
                }
            }
            
            public string Elimina {
                get {
                    if ((this.IsEliminaNull() == true)) {
                        return "Elimina";
                    }
                    else {
                        return ((string)(this[this.tabletblHeadManutenzioni.EliminaColumn]));
                    }
                }
                set {
                    this[this.tabletblHeadManutenzioni.EliminaColumn] = value;
                }
            }
            
            public bool IsDataInsNull() {
                return this.IsNull(this.tabletblHeadManutenzioni.DataInsColumn);
            }
            
            public void SetDataInsNull() {
                this[this.tabletblHeadManutenzioni.DataInsColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsTipoNull() {
                return this.IsNull(this.tabletblHeadManutenzioni.TipoColumn);
            }
            
            public void SetTipoNull() {
                this[this.tabletblHeadManutenzioni.TipoColumn] = global::System.Convert.DBNull;
            }
            
            public bool IschoiseNull() {
                return this.IsNull(this.tabletblHeadManutenzioni.choiseColumn);
            }
            
            public void SetchoiseNull() {
                this[this.tabletblHeadManutenzioni.choiseColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsidTestataManutenzioneNull() {
                return this.IsNull(this.tabletblHeadManutenzioni.idTestataManutenzioneColumn);
            }
            
            public void SetidTestataManutenzioneNull() {
                this[this.tabletblHeadManutenzioni.idTestataManutenzioneColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsEliminaNull() {
                return this.IsNull(this.tabletblHeadManutenzioni.EliminaColumn);
            }
            
            public void SetEliminaNull() {
                this[this.tabletblHeadManutenzioni.EliminaColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row change event handlers.
        ///</summary>
        public delegate void ValoriProvaRowChangeEventHandler(object sender, ValoriProvaRowChangeEvent e);
        
        public delegate void tblClientiRowChangeEventHandler(object sender, tblClientiRowChangeEvent e);
        
        public delegate void tblHeadManutenzioniRowChangeEventHandler(object sender, tblHeadManutenzioniRowChangeEvent e);
        
        public delegate void tblInterventiRowChangeEventHandler(object sender, tblInterventiRowChangeEvent e);
        
        public delegate void tblManutenzioneRowChangeEventHandler(object sender, tblManutenzioneRowChangeEvent e);
        
        public delegate void tblMaterialiRowChangeEventHandler(object sender, tblMaterialiRowChangeEvent e);
        
        public delegate void tblNazioniRowChangeEventHandler(object sender, tblNazioniRowChangeEvent e);
        
        public delegate void tblOrdiniRowChangeEventHandler(object sender, tblOrdiniRowChangeEvent e);
        
        public delegate void tblProveRowChangeEventHandler(object sender, tblProveRowChangeEvent e);
        
        public delegate void tblTarghePresentiRowChangeEventHandler(object sender, tblTarghePresentiRowChangeEvent e);
        
        public delegate void tblTraduzioniRowChangeEventHandler(object sender, tblTraduzioniRowChangeEvent e);
        
        public delegate void tblVeicoliPresentiRowChangeEventHandler(object sender, tblVeicoliPresentiRowChangeEvent e);
        
        public delegate void tblVeicoliRowChangeEventHandler(object sender, tblVeicoliRowChangeEvent e);
        
        public delegate void tblinterventiSelezionatiRowChangeEventHandler(object sender, tblinterventiSelezionatiRowChangeEvent e);
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class tblHeadManutenzioniRowChangeEvent : global::System.EventArgs {
            private tblHeadManutenzioniRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            public tblHeadManutenzioniRowChangeEvent(tblHeadManutenzioniRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public tblHeadManutenzioniRow Row {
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

#pragma warning restore 1591
