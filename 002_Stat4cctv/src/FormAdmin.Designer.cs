namespace Stat4cctv {
    public partial class FormAdmin : System.Windows.Forms.Form {
        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ContextMenuStrip colorMenuStrip;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox listaKamer;
        private System.Windows.Forms.Button buttonZapiszZmianyKamery;
        private System.Windows.Forms.Button buttonDodajKamere;
        private System.Windows.Forms.NumericUpDown nrKamery;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox lokalizacjaKamery;
        private System.Windows.Forms.Button buttonUsunKamere;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonUsunOperatora;
        private System.Windows.Forms.Button buttonDodajNowegoOperatora;
        private System.Windows.Forms.NumericUpDown nrOperatora;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox loginOperatora;
        private System.Windows.Forms.Button buttonZapiszZmianyOperatora;
        private System.Windows.Forms.ListBox listaOperatorow;
        private System.Windows.Forms.CheckBox koniecznoscZmianyHaslaOperatora;
        private System.Windows.Forms.CheckBox ukrytyOperator;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonGenerujNoweHaslo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nazwaInstytucji;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ListBox listaKomuZgloszono;
        private System.Windows.Forms.CheckBox ukrytyKomuZgloszono;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox ukrytyCoZgloszono;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox nazwaCoZgloszono;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ListBox listaCoZgloszono;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox kolorCoZgloszono;
        private System.Windows.Forms.NumericUpDown kolejnoscCoZgloszono;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ListBox listaKomuZgloszonoDlaCoZgloszono;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox komuZgloszonoDlaCoZgloszono;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.CheckBox NOTcheckBox;
        private System.Windows.Forms.CheckBox fKoloryCheckBox;
        private System.Windows.Forms.ComboBox fKolory;
        private System.Windows.Forms.ComboBox szukanyTekst;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox Notka;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox fChronione;
        private System.Windows.Forms.TextBox opis;
        private System.Windows.Forms.CheckBox fCoCheckBox;
        private System.Windows.Forms.CheckBox fKomuCheckBox;
        private System.Windows.Forms.ComboBox fCo;
        private System.Windows.Forms.ComboBox fKomu;
        private System.Windows.Forms.CheckBox fANDCheckBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox fKameraCheckBox;
        private System.Windows.Forms.CheckBox fOperatorCheckBox;
        private System.Windows.Forms.DateTimePicker date2;
        private System.Windows.Forms.ComboBox comparer2;
        private System.Windows.Forms.ComboBox field2;
        private System.Windows.Forms.DateTimePicker date1;
        private System.Windows.Forms.ListBox consoleWindow;
        private System.Windows.Forms.ComboBox comparer1;
        private System.Windows.Forms.ComboBox field1;
        private System.Windows.Forms.ComboBox fKamera;
        private System.Windows.Forms.ComboBox fOperator;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView awariegrid;
        private System.Windows.Forms.CheckBox aAnd;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.CheckBox awarieKamera;
        private System.Windows.Forms.CheckBox awarieOperator;
        private System.Windows.Forms.DateTimePicker aDate2;
        private System.Windows.Forms.ComboBox aComparer2;
        private System.Windows.Forms.ComboBox aField2;
        private System.Windows.Forms.DateTimePicker aDate1;
        private System.Windows.Forms.ComboBox aComparer1;
        private System.Windows.Forms.ComboBox aField1;
        private System.Windows.Forms.ComboBox awarieKameraBox;
        private System.Windows.Forms.ComboBox awarieOperatorBox;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.TextBox aUwagi;
        private System.Windows.Forms.CheckBox awarieTyp;
        private System.Windows.Forms.ComboBox awarieTypBox;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.DataGridView rejestrGrid;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox rTresc;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.CheckBox rAnd;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.CheckBox rOperator;
        private System.Windows.Forms.DateTimePicker rDate2;
        private System.Windows.Forms.ComboBox rComparer2;
        private System.Windows.Forms.DateTimePicker rDate1;
        private System.Windows.Forms.ComboBox rComparer1;
        private System.Windows.Forms.ComboBox rOperatorBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.ComboBox raportTyp;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown fID;
        private System.Windows.Forms.CheckBox fIdCheckBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker fRaportDo;
        private System.Windows.Forms.DateTimePicker fRaportOd;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel pZakresCzasu;
        private System.Windows.Forms.DataGridView raportGrid;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox pelnaNazwaInstytucji;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox nazwaOperatora;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox checkBoxUkryty;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox nazwaTypu;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.ListBox listaTypowAwarii;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel pKomuCoZgloszono;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckedListBox cbKomuZgloszono;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox aAdnotacja;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.ComboBox aSearch;
        private System.Windows.Forms.DataGridView gridKomentarze;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckedListBox kamery;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.DateTimePicker dataZamkniecia;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label aktualnaDataZamkniecia;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.CheckBox cLdap;
        private System.Windows.Forms.CheckBox cBvms;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox cbAdmin;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.NumericUpDown cBlockTime;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button btnBlockTimeSave;
        private System.Windows.Forms.NumericUpDown kolejnoscKomuZgloszono;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.DataGridView tagigrid;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox tagOpis;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.CheckBox tagAndOr;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.CheckBox cbTagKamera;
        private System.Windows.Forms.CheckBox cbTagOsm;
        private System.Windows.Forms.DateTimePicker dataDo;
        private System.Windows.Forms.ComboBox tagComparer2;
        private System.Windows.Forms.DateTimePicker dataOd;
        private System.Windows.Forms.ComboBox tagComparer1;
        private System.Windows.Forms.ComboBox tagKamera;
        private System.Windows.Forms.ComboBox tagOsm;
        private System.Windows.Forms.CheckBox cTagBvms;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.TextBox hasloBvms;
        private System.Windows.Forms.TextBox loginBvms;
        private System.Windows.Forms.TextBox serverBvms;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel panelBvms;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.Panel kolor;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.ListBox listaKamerZBVMS;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Label data_restartu;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.CheckedListBox cbCoZgloszono;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private int LastSelectedRow;
        private int LastScrolledRow;
        private int LastAwariaSelectedRow;
        private int LastAwariaScrolledRow;
        private int LastTagiSelectedRow;
        private int LastTagiScrolledRow;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabs = new System.Windows.Forms.TabControl();
            this.colorMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.fOperatorCheckBox = new System.Windows.Forms.CheckBox();
            this.fOperator = new System.Windows.Forms.ComboBox();
            this.fKameraCheckBox = new System.Windows.Forms.CheckBox();
            this.fKamera = new System.Windows.Forms.ComboBox();
            this.fKomuCheckBox = new System.Windows.Forms.CheckBox();
            this.fKomu = new System.Windows.Forms.ComboBox();
            this.fCoCheckBox = new System.Windows.Forms.CheckBox();
            this.fCo = new System.Windows.Forms.ComboBox();
            this.field1 = new System.Windows.Forms.ComboBox();
            this.comparer1 = new System.Windows.Forms.ComboBox();
            this.date1 = new System.Windows.Forms.DateTimePicker();
            this.fANDCheckBox = new System.Windows.Forms.CheckBox();
            this.field2 = new System.Windows.Forms.ComboBox();
            this.comparer2 = new System.Windows.Forms.ComboBox();
            this.date2 = new System.Windows.Forms.DateTimePicker();
            this.fIdCheckBox = new System.Windows.Forms.CheckBox();
            this.fID = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.szukanyTekst = new System.Windows.Forms.ComboBox();
            this.opis = new System.Windows.Forms.TextBox();
            this.fKoloryCheckBox = new System.Windows.Forms.CheckBox();
            this.NOTcheckBox = new System.Windows.Forms.CheckBox();
            this.fKolory = new System.Windows.Forms.ComboBox();
            this.fChronione = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.consoleWindow = new System.Windows.Forms.ListBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.grid = new System.Windows.Forms.DataGridView();
            this.label27 = new System.Windows.Forms.Label();
            this.gridKomentarze = new System.Windows.Forms.DataGridView();
            this.label9 = new System.Windows.Forms.Label();
            this.Notka = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.awarieOperator = new System.Windows.Forms.CheckBox();
            this.awarieOperatorBox = new System.Windows.Forms.ComboBox();
            this.awarieKamera = new System.Windows.Forms.CheckBox();
            this.awarieKameraBox = new System.Windows.Forms.ComboBox();
            this.awarieTyp = new System.Windows.Forms.CheckBox();
            this.awarieTypBox = new System.Windows.Forms.ComboBox();
            this.aField1 = new System.Windows.Forms.ComboBox();
            this.aComparer1 = new System.Windows.Forms.ComboBox();
            this.aDate1 = new System.Windows.Forms.DateTimePicker();
            this.aAnd = new System.Windows.Forms.CheckBox();
            this.aField2 = new System.Windows.Forms.ComboBox();
            this.aComparer2 = new System.Windows.Forms.ComboBox();
            this.aDate2 = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.aSearch = new System.Windows.Forms.ComboBox();
            this.aUwagi = new System.Windows.Forms.TextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.aAdnotacja = new System.Windows.Forms.TextBox();
            this.button20 = new System.Windows.Forms.Button();
            this.awariegrid = new System.Windows.Forms.DataGridView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.rOperator = new System.Windows.Forms.CheckBox();
            this.rOperatorBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.rTresc = new System.Windows.Forms.TextBox();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.rComparer1 = new System.Windows.Forms.ComboBox();
            this.rDate1 = new System.Windows.Forms.DateTimePicker();
            this.rAnd = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.rComparer2 = new System.Windows.Forms.ComboBox();
            this.rDate2 = new System.Windows.Forms.DateTimePicker();
            this.rejestrGrid = new System.Windows.Forms.DataGridView();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.cbTagOsm = new System.Windows.Forms.CheckBox();
            this.tagOsm = new System.Windows.Forms.ComboBox();
            this.cbTagKamera = new System.Windows.Forms.CheckBox();
            this.tagKamera = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.tagOpis = new System.Windows.Forms.TextBox();
            this.button25 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.tagComparer1 = new System.Windows.Forms.ComboBox();
            this.dataOd = new System.Windows.Forms.DateTimePicker();
            this.tagAndOr = new System.Windows.Forms.CheckBox();
            this.tagComparer2 = new System.Windows.Forms.ComboBox();
            this.dataDo = new System.Windows.Forms.DateTimePicker();
            this.tagigrid = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listaKamer = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nrKamery = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.lokalizacjaKamery = new System.Windows.Forms.TextBox();
            this.buttonDodajKamere = new System.Windows.Forms.Button();
            this.buttonZapiszZmianyKamery = new System.Windows.Forms.Button();
            this.buttonUsunKamere = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.button27 = new System.Windows.Forms.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.listaKamerZBVMS = new System.Windows.Forms.ListBox();
            this.button28 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listaOperatorow = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nrOperatora = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.loginOperatora = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.nazwaOperatora = new System.Windows.Forms.TextBox();
            this.koniecznoscZmianyHaslaOperatora = new System.Windows.Forms.CheckBox();
            this.ukrytyOperator = new System.Windows.Forms.CheckBox();
            this.cbAdmin = new System.Windows.Forms.CheckBox();
            this.buttonDodajNowegoOperatora = new System.Windows.Forms.Button();
            this.buttonZapiszZmianyOperatora = new System.Windows.Forms.Button();
            this.buttonUsunOperatora = new System.Windows.Forms.Button();
            this.buttonGenerujNoweHaslo = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.button22 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listaKomuZgloszono = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nazwaInstytucji = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.pelnaNazwaInstytucji = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.kolejnoscKomuZgloszono = new System.Windows.Forms.NumericUpDown();
            this.ukrytyKomuZgloszono = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.listaCoZgloszono = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.nazwaCoZgloszono = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.kolorCoZgloszono = new System.Windows.Forms.ComboBox();
            this.kolor = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.kolejnoscCoZgloszono = new System.Windows.Forms.NumericUpDown();
            this.ukrytyCoZgloszono = new System.Windows.Forms.CheckBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.listaKomuZgloszonoDlaCoZgloszono = new System.Windows.Forms.ListBox();
            this.label13 = new System.Windows.Forms.Label();
            this.komuZgloszonoDlaCoZgloszono = new System.Windows.Forms.ComboBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.listaTypowAwarii = new System.Windows.Forms.ListBox();
            this.label25 = new System.Windows.Forms.Label();
            this.nazwaTypu = new System.Windows.Forms.TextBox();
            this.checkBoxUkryty = new System.Windows.Forms.CheckBox();
            this.button18 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.raportTyp = new System.Windows.Forms.ComboBox();
            this.pZakresCzasu = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.fRaportOd = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.fRaportDo = new System.Windows.Forms.DateTimePicker();
            this.pKomuCoZgloszono = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.cbKomuZgloszono = new System.Windows.Forms.CheckedListBox();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.cbCoZgloszono = new System.Windows.Forms.CheckedListBox();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.kamery = new System.Windows.Forms.CheckedListBox();
            this.button16 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.raportGrid = new System.Windows.Forms.DataGridView();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.aktualnaDataZamkniecia = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.dataZamkniecia = new System.Windows.Forms.DateTimePicker();
            this.button21 = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.cBvms = new System.Windows.Forms.CheckBox();
            this.cLdap = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cBlockTime = new System.Windows.Forms.NumericUpDown();
            this.btnBlockTimeSave = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.cTagBvms = new System.Windows.Forms.CheckBox();
            this.panelBvms = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.serverBvms = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.loginBvms = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.hasloBvms = new System.Windows.Forms.TextBox();
            this.button24 = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.button29 = new System.Windows.Forms.Button();
            this.data_restartu = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.button23 = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKomentarze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.awariegrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tagigrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKamery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrOperatora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kolejnoscKomuZgloszono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kolejnoscCoZgloszono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.raportGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cBlockTime)).BeginInit();
            this.tabs.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.pZakresCzasu.SuspendLayout();
            this.pKomuCoZgloszono.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.panelBvms.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tabPage1);
            this.tabs.Controls.Add(this.tabPage7);
            this.tabs.Controls.Add(this.tabPage8);
            this.tabs.Controls.Add(this.tabPage12);
            this.tabs.Controls.Add(this.tabPage2);
            this.tabs.Controls.Add(this.tabPage3);
            this.tabs.Controls.Add(this.tabPage4);
            this.tabs.Controls.Add(this.tabPage5);
            this.tabs.Controls.Add(this.tabPage9);
            this.tabs.Controls.Add(this.tabPage6);
            this.tabs.Controls.Add(this.tabPage10);
            this.tabs.Controls.Add(this.tabPage11);
            this.tabs.Multiline = true;
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Location = new System.Drawing.Point(0, 0);
            this.tabs.Name = "tabs";
            this.tabs.Size = new System.Drawing.Size(1008, 690);
            this.tabs.TabIndex = 0;
            this.tabs.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabs_Selected);
            this.tabs.SelectedIndex = 0;
            // 
            // colorMenuStrip
            // 
            this.colorMenuStrip.Name = "colorMenuStrip";
            this.colorMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1000, 664);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Zgłoszenia";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.fOperatorCheckBox);
            this.splitContainer1.Panel1.Controls.Add(this.fOperator);
            this.splitContainer1.Panel1.Controls.Add(this.fKameraCheckBox);
            this.splitContainer1.Panel1.Controls.Add(this.fKamera);
            this.splitContainer1.Panel1.Controls.Add(this.fKomuCheckBox);
            this.splitContainer1.Panel1.Controls.Add(this.fKomu);
            this.splitContainer1.Panel1.Controls.Add(this.fCoCheckBox);
            this.splitContainer1.Panel1.Controls.Add(this.fCo);
            this.splitContainer1.Panel1.Controls.Add(this.field1);
            this.splitContainer1.Panel1.Controls.Add(this.comparer1);
            this.splitContainer1.Panel1.Controls.Add(this.date1);
            this.splitContainer1.Panel1.Controls.Add(this.fANDCheckBox);
            this.splitContainer1.Panel1.Controls.Add(this.field2);
            this.splitContainer1.Panel1.Controls.Add(this.comparer2);
            this.splitContainer1.Panel1.Controls.Add(this.date2);
            this.splitContainer1.Panel1.Controls.Add(this.fIdCheckBox);
            this.splitContainer1.Panel1.Controls.Add(this.fID);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.szukanyTekst);
            this.splitContainer1.Panel1.Controls.Add(this.opis);
            this.splitContainer1.Panel1.Controls.Add(this.fKoloryCheckBox);
            this.splitContainer1.Panel1.Controls.Add(this.NOTcheckBox);
            this.splitContainer1.Panel1.Controls.Add(this.fKolory);
            this.splitContainer1.Panel1.Controls.Add(this.fChronione);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.consoleWindow);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(994, 658);
            this.splitContainer1.SplitterDistance = 125;
            this.splitContainer1.TabIndex = 0;
            // 
            // fOperatorCheckBox
            // 
            this.fOperatorCheckBox.AutoSize = true;
            this.fOperatorCheckBox.UseVisualStyleBackColor = true;
            this.fOperatorCheckBox.Location = new System.Drawing.Point(8, 10);
            this.fOperatorCheckBox.Name = "fOperatorCheckBox";
            this.fOperatorCheckBox.TabIndex = 0;
            this.fOperatorCheckBox.Text = "Operator";
            this.fOperatorCheckBox.CheckedChanged += new System.EventHandler(this.fOperatorCheckBox_CheckedChanged);
            // 
            // fOperator
            // 
            this.fOperator.FormattingEnabled = true;
            this.fOperator.Enabled = false;
            this.fOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fOperator.Location = new System.Drawing.Point(90, 8);
            this.fOperator.Name = "fOperator";
            this.fOperator.Size = new System.Drawing.Size(120, 21);
            this.fOperator.TabIndex = 1;
            this.fOperator.SelectedIndexChanged += new System.EventHandler(this.fOperator_SelectedIndexChanged);
            // 
            // fKameraCheckBox
            // 
            this.fKameraCheckBox.AutoSize = true;
            this.fKameraCheckBox.UseVisualStyleBackColor = true;
            this.fKameraCheckBox.Location = new System.Drawing.Point(222, 10);
            this.fKameraCheckBox.Name = "fKameraCheckBox";
            this.fKameraCheckBox.TabIndex = 2;
            this.fKameraCheckBox.Text = "Kamera";
            this.fKameraCheckBox.CheckedChanged += new System.EventHandler(this.fKameraCheckBox_CheckedChanged);
            // 
            // fKamera
            // 
            this.fKamera.FormattingEnabled = true;
            this.fKamera.Enabled = false;
            this.fKamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fKamera.Location = new System.Drawing.Point(290, 8);
            this.fKamera.Name = "fKamera";
            this.fKamera.Size = new System.Drawing.Size(160, 21);
            this.fKamera.TabIndex = 3;
            this.fKamera.SelectedIndexChanged += new System.EventHandler(this.fKamera_SelectedIndexChanged);
            // 
            // fKomuCheckBox
            // 
            this.fKomuCheckBox.AutoSize = true;
            this.fKomuCheckBox.UseVisualStyleBackColor = true;
            this.fKomuCheckBox.Location = new System.Drawing.Point(462, 10);
            this.fKomuCheckBox.Name = "fKomuCheckBox";
            this.fKomuCheckBox.TabIndex = 4;
            this.fKomuCheckBox.Text = "Komu";
            this.fKomuCheckBox.CheckedChanged += new System.EventHandler(this.fKomuCheckBox_CheckedChanged);
            // 
            // fKomu
            // 
            this.fKomu.FormattingEnabled = true;
            this.fKomu.Enabled = false;
            this.fKomu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fKomu.Location = new System.Drawing.Point(520, 8);
            this.fKomu.Name = "fKomu";
            this.fKomu.Size = new System.Drawing.Size(140, 21);
            this.fKomu.TabIndex = 5;
            this.fKomu.SelectedIndexChanged += new System.EventHandler(this.fKomu_SelectedIndexChanged);
            // 
            // fCoCheckBox
            // 
            this.fCoCheckBox.AutoSize = true;
            this.fCoCheckBox.UseVisualStyleBackColor = true;
            this.fCoCheckBox.Location = new System.Drawing.Point(672, 10);
            this.fCoCheckBox.Name = "fCoCheckBox";
            this.fCoCheckBox.TabIndex = 6;
            this.fCoCheckBox.Text = "Co";
            this.fCoCheckBox.CheckedChanged += new System.EventHandler(this.fCoCheckBox_CheckedChanged);
            // 
            // fCo
            // 
            this.fCo.FormattingEnabled = true;
            this.fCo.Enabled = false;
            this.fCo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fCo.Location = new System.Drawing.Point(715, 8);
            this.fCo.Name = "fCo";
            this.fCo.Size = new System.Drawing.Size(180, 21);
            this.fCo.TabIndex = 7;
            this.fCo.SelectedIndexChanged += new System.EventHandler(this.fCo_SelectedIndexChanged);
            // 
            // field1
            // 
            this.field1.FormattingEnabled = true;
            this.field1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.field1.Items.AddRange(new object[] {
            "data_zdarzenia",
            "data_wprowadzenia",
            "data_modyfikacji"});
            this.field1.Location = new System.Drawing.Point(8, 36);
            this.field1.Name = "field1";
            this.field1.Size = new System.Drawing.Size(130, 21);
            this.field1.TabIndex = 8;
            this.field1.SelectedIndexChanged += new System.EventHandler(this.field1_SelectedIndexChanged);
            // 
            // comparer1
            // 
            this.comparer1.FormattingEnabled = true;
            this.comparer1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comparer1.Items.AddRange(new object[] {
            "=",
            "!=",
            ">=",
            "<=",
            ">",
            "<"});
            this.comparer1.Location = new System.Drawing.Point(142, 36);
            this.comparer1.Name = "comparer1";
            this.comparer1.Size = new System.Drawing.Size(45, 21);
            this.comparer1.TabIndex = 9;
            this.comparer1.SelectedIndexChanged += new System.EventHandler(this.comparer1_SelectedIndexChanged);
            // 
            // date1
            // 
            this.date1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.date1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date1.Location = new System.Drawing.Point(192, 36);
            this.date1.Name = "date1";
            this.date1.Size = new System.Drawing.Size(140, 20);
            this.date1.TabIndex = 10;
            this.date1.ValueChanged += new System.EventHandler(this.date1_ValueChanged);
            // 
            // fANDCheckBox
            // 
            this.fANDCheckBox.AutoSize = true;
            this.fANDCheckBox.UseVisualStyleBackColor = true;
            this.fANDCheckBox.Location = new System.Drawing.Point(342, 38);
            this.fANDCheckBox.Name = "fANDCheckBox";
            this.fANDCheckBox.TabIndex = 11;
            this.fANDCheckBox.Text = "oraz";
            this.fANDCheckBox.CheckedChanged += new System.EventHandler(this.fANDCheckBox_CheckedChanged);
            // 
            // field2
            // 
            this.field2.FormattingEnabled = true;
            this.field2.Enabled = false;
            this.field2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.field2.Items.AddRange(new object[] {
            "data_zdarzenia",
            "data_wprowadzenia",
            "data_modyfikacji"});
            this.field2.Location = new System.Drawing.Point(400, 36);
            this.field2.Name = "field2";
            this.field2.Size = new System.Drawing.Size(130, 21);
            this.field2.TabIndex = 12;
            this.field2.SelectedIndexChanged += new System.EventHandler(this.field2_SelectedIndexChanged);
            // 
            // comparer2
            // 
            this.comparer2.FormattingEnabled = true;
            this.comparer2.Enabled = false;
            this.comparer2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comparer2.Items.AddRange(new object[] {
            "=",
            "!=",
            ">=",
            "<=",
            ">",
            "<"});
            this.comparer2.Location = new System.Drawing.Point(534, 36);
            this.comparer2.Name = "comparer2";
            this.comparer2.Size = new System.Drawing.Size(45, 21);
            this.comparer2.TabIndex = 13;
            this.comparer2.SelectedIndexChanged += new System.EventHandler(this.comparer2_SelectedIndexChanged);
            // 
            // date2
            // 
            this.date2.CustomFormat = "yyyy-MM-dd HH:mm";
            this.date2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date2.Enabled = false;
            this.date2.Location = new System.Drawing.Point(584, 36);
            this.date2.Name = "date2";
            this.date2.Size = new System.Drawing.Size(140, 20);
            this.date2.TabIndex = 14;
            this.date2.ValueChanged += new System.EventHandler(this.date2_ValueChanged);
            // 
            // fIdCheckBox
            // 
            this.fIdCheckBox.AutoSize = true;
            this.fIdCheckBox.UseVisualStyleBackColor = true;
            this.fIdCheckBox.Location = new System.Drawing.Point(740, 38);
            this.fIdCheckBox.Name = "fIdCheckBox";
            this.fIdCheckBox.TabIndex = 15;
            this.fIdCheckBox.Text = "ID";
            this.fIdCheckBox.CheckedChanged += new System.EventHandler(this.fIdCb_CheckedChanged);
            // 
            // fID
            // 
            this.fID.Enabled = false;
            this.fID.Location = new System.Drawing.Point(790, 36);
            this.fID.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.fID.Name = "fID";
            this.fID.Size = new System.Drawing.Size(105, 20);
            this.fID.TabIndex = 16;
            this.fID.ValueChanged += new System.EventHandler(this.fID_ValueChanged);
            this.fID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fID_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 67);
            this.label2.Name = "label2";
            this.label2.TabIndex = 17;
            this.label2.Text = "Szukaj w:";
            // 
            // szukanyTekst
            // 
            this.szukanyTekst.FormattingEnabled = true;
            this.szukanyTekst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.szukanyTekst.Items.AddRange(new object[] {
            "opis",
            "notka"});
            this.szukanyTekst.Location = new System.Drawing.Point(65, 64);
            this.szukanyTekst.Name = "szukanyTekst";
            this.szukanyTekst.Size = new System.Drawing.Size(85, 21);
            this.szukanyTekst.TabIndex = 18;
            this.szukanyTekst.SelectedIndexChanged += new System.EventHandler(this.szukanyTekst_SelectedIndexChanged);
            // 
            // opis
            // 
            this.opis.Location = new System.Drawing.Point(155, 64);
            this.opis.Name = "opis";
            this.opis.Size = new System.Drawing.Size(230, 20);
            this.opis.TabIndex = 19;
            this.opis.KeyUp += new System.Windows.Forms.KeyEventHandler(this.opis_KeyUp);
            // 
            // fKoloryCheckBox
            // 
            this.fKoloryCheckBox.AutoSize = true;
            this.fKoloryCheckBox.UseVisualStyleBackColor = true;
            this.fKoloryCheckBox.Location = new System.Drawing.Point(395, 66);
            this.fKoloryCheckBox.Name = "fKoloryCheckBox";
            this.fKoloryCheckBox.TabIndex = 20;
            this.fKoloryCheckBox.Text = "Kolor";
            this.fKoloryCheckBox.CheckedChanged += new System.EventHandler(this.fKoloryCheckBox_CheckedChanged);
            // 
            // NOTcheckBox
            // 
            this.NOTcheckBox.AutoSize = true;
            this.NOTcheckBox.UseVisualStyleBackColor = true;
            this.NOTcheckBox.Location = new System.Drawing.Point(455, 66);
            this.NOTcheckBox.Name = "NOTcheckBox";
            this.NOTcheckBox.TabIndex = 21;
            this.NOTcheckBox.Text = "inny niż";
            this.NOTcheckBox.CheckedChanged += new System.EventHandler(this.NOTcheckBox_CheckedChanged);
            // 
            // fKolory
            // 
            this.fKolory.FormattingEnabled = true;
            this.fKolory.Enabled = false;
            this.fKolory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fKolory.Location = new System.Drawing.Point(530, 64);
            this.fKolory.Name = "fKolory";
            this.fKolory.Size = new System.Drawing.Size(140, 21);
            this.fKolory.TabIndex = 22;
            this.fKolory.SelectedIndexChanged += new System.EventHandler(this.fKolory_SelectedIndexChanged);
            // 
            // fChronione
            // 
            this.fChronione.FormattingEnabled = true;
            this.fChronione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fChronione.Items.AddRange(new object[] {
            "Wszystkie",
            "Tylko chronione",
            "Tylko niechronione"});
            this.fChronione.Location = new System.Drawing.Point(680, 64);
            this.fChronione.Name = "fChronione";
            this.fChronione.Size = new System.Drawing.Size(130, 21);
            this.fChronione.TabIndex = 23;
            this.fChronione.SelectedIndexChanged += new System.EventHandler(this.wazne_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Location = new System.Drawing.Point(815, 62);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 25);
            this.button1.TabIndex = 24;
            this.button1.Text = "Odśwież";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // consoleWindow
            // 
            this.consoleWindow.FormattingEnabled = true;
            this.consoleWindow.Location = new System.Drawing.Point(8, 90);
            this.consoleWindow.Name = "consoleWindow";
            this.consoleWindow.Size = new System.Drawing.Size(887, 30);
            this.consoleWindow.TabIndex = 25;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Panel1.Controls.Add(this.grid);
            this.splitContainer4.Panel2.Controls.Add(this.label27);
            this.splitContainer4.Panel2.Controls.Add(this.gridKomentarze);
            this.splitContainer4.Panel2.Controls.Add(this.label9);
            this.splitContainer4.Panel2.Controls.Add(this.Notka);
            this.splitContainer4.Panel2.Controls.Add(this.button2);
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Size = new System.Drawing.Size(994, 658);
            this.splitContainer4.SplitterDistance = 700;
            this.splitContainer4.TabIndex = 0;
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.MultiSelect = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.RowHeadersVisible = false;
            this.grid.ContextMenuStrip = this.colorMenuStrip;
            this.grid.Name = "grid";
            this.grid.TabIndex = 0;
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseClick);
            this.grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseDoubleClick);
            this.grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            this.grid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
            this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            this.grid.Click += new System.EventHandler(this.grid_Click);
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(3, 3);
            this.label27.Name = "label27";
            this.label27.TabIndex = 0;
            this.label27.Text = "Komentarze:";
            // 
            // gridKomentarze
            // 
            this.gridKomentarze.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridKomentarze.AllowUserToAddRows = false;
            this.gridKomentarze.AllowUserToDeleteRows = false;
            this.gridKomentarze.ReadOnly = true;
            this.gridKomentarze.RowHeadersVisible = false;
            this.gridKomentarze.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridKomentarze.Location = new System.Drawing.Point(3, 20);
            this.gridKomentarze.Name = "gridKomentarze";
            this.gridKomentarze.Size = new System.Drawing.Size(280, 300);
            this.gridKomentarze.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 328);
            this.label9.Name = "label9";
            this.label9.TabIndex = 2;
            this.label9.Text = "Notka (Enter zapisuje):";
            // 
            // Notka
            // 
            this.Notka.Multiline = true;
            this.Notka.Location = new System.Drawing.Point(3, 345);
            this.Notka.Name = "Notka";
            this.Notka.Size = new System.Drawing.Size(280, 60);
            this.Notka.TabIndex = 3;
            this.Notka.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Notka_KeyDown);
            // 
            // button2
            // 
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Location = new System.Drawing.Point(183, 410);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 25);
            this.button2.TabIndex = 4;
            this.button2.Text = "Zapisz notkę";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.splitContainer2);
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(1000, 664);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "Awarie";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Panel1.Controls.Add(this.awarieOperator);
            this.splitContainer2.Panel1.Controls.Add(this.awarieOperatorBox);
            this.splitContainer2.Panel1.Controls.Add(this.awarieKamera);
            this.splitContainer2.Panel1.Controls.Add(this.awarieKameraBox);
            this.splitContainer2.Panel1.Controls.Add(this.awarieTyp);
            this.splitContainer2.Panel1.Controls.Add(this.awarieTypBox);
            this.splitContainer2.Panel1.Controls.Add(this.aField1);
            this.splitContainer2.Panel1.Controls.Add(this.aComparer1);
            this.splitContainer2.Panel1.Controls.Add(this.aDate1);
            this.splitContainer2.Panel1.Controls.Add(this.aAnd);
            this.splitContainer2.Panel1.Controls.Add(this.aField2);
            this.splitContainer2.Panel1.Controls.Add(this.aComparer2);
            this.splitContainer2.Panel1.Controls.Add(this.aDate2);
            this.splitContainer2.Panel1.Controls.Add(this.label24);
            this.splitContainer2.Panel1.Controls.Add(this.aSearch);
            this.splitContainer2.Panel1.Controls.Add(this.aUwagi);
            this.splitContainer2.Panel1.Controls.Add(this.button11);
            this.splitContainer2.Panel1.Controls.Add(this.button12);
            this.splitContainer2.Panel1.Controls.Add(this.label26);
            this.splitContainer2.Panel1.Controls.Add(this.aAdnotacja);
            this.splitContainer2.Panel1.Controls.Add(this.button20);
            this.splitContainer2.Panel2.Controls.Add(this.awariegrid);
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Size = new System.Drawing.Size(994, 658);
            this.splitContainer2.SplitterDistance = 100;
            this.splitContainer2.TabIndex = 0;
            // 
            // awarieOperator
            // 
            this.awarieOperator.AutoSize = true;
            this.awarieOperator.UseVisualStyleBackColor = true;
            this.awarieOperator.Location = new System.Drawing.Point(8, 10);
            this.awarieOperator.Name = "awarieOperator";
            this.awarieOperator.TabIndex = 0;
            this.awarieOperator.Text = "Operator";
            this.awarieOperator.CheckedChanged += new System.EventHandler(this.awarieOperator_CheckedChanged);
            // 
            // awarieOperatorBox
            // 
            this.awarieOperatorBox.FormattingEnabled = true;
            this.awarieOperatorBox.Enabled = false;
            this.awarieOperatorBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.awarieOperatorBox.Location = new System.Drawing.Point(90, 8);
            this.awarieOperatorBox.Name = "awarieOperatorBox";
            this.awarieOperatorBox.Size = new System.Drawing.Size(120, 21);
            this.awarieOperatorBox.TabIndex = 1;
            this.awarieOperatorBox.SelectedIndexChanged += new System.EventHandler(this.awarieOperatorBox_SelectedIndexChanged);
            // 
            // awarieKamera
            // 
            this.awarieKamera.AutoSize = true;
            this.awarieKamera.UseVisualStyleBackColor = true;
            this.awarieKamera.Location = new System.Drawing.Point(222, 10);
            this.awarieKamera.Name = "awarieKamera";
            this.awarieKamera.TabIndex = 2;
            this.awarieKamera.Text = "Kamera";
            this.awarieKamera.CheckedChanged += new System.EventHandler(this.awarieKamera_CheckedChanged);
            // 
            // awarieKameraBox
            // 
            this.awarieKameraBox.FormattingEnabled = true;
            this.awarieKameraBox.Enabled = false;
            this.awarieKameraBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.awarieKameraBox.Location = new System.Drawing.Point(290, 8);
            this.awarieKameraBox.Name = "awarieKameraBox";
            this.awarieKameraBox.Size = new System.Drawing.Size(160, 21);
            this.awarieKameraBox.TabIndex = 3;
            this.awarieKameraBox.SelectedIndexChanged += new System.EventHandler(this.awarieKameraBox_SelectedIndexChanged);
            // 
            // awarieTyp
            // 
            this.awarieTyp.AutoSize = true;
            this.awarieTyp.UseVisualStyleBackColor = true;
            this.awarieTyp.Location = new System.Drawing.Point(462, 10);
            this.awarieTyp.Name = "awarieTyp";
            this.awarieTyp.TabIndex = 4;
            this.awarieTyp.Text = "Typ awarii";
            this.awarieTyp.CheckedChanged += new System.EventHandler(this.awarieTyp_CheckedChanged);
            // 
            // awarieTypBox
            // 
            this.awarieTypBox.FormattingEnabled = true;
            this.awarieTypBox.Enabled = false;
            this.awarieTypBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.awarieTypBox.Location = new System.Drawing.Point(545, 8);
            this.awarieTypBox.Name = "awarieTypBox";
            this.awarieTypBox.Size = new System.Drawing.Size(180, 21);
            this.awarieTypBox.TabIndex = 5;
            this.awarieTypBox.SelectedIndexChanged += new System.EventHandler(this.awarieTypBox_SelectedIndexChanged);
            // 
            // aField1
            // 
            this.aField1.FormattingEnabled = true;
            this.aField1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aField1.Items.AddRange(new object[] {
            "data_zgloszenia",
            "data_awarii"});
            this.aField1.Location = new System.Drawing.Point(8, 36);
            this.aField1.Name = "aField1";
            this.aField1.Size = new System.Drawing.Size(130, 21);
            this.aField1.TabIndex = 6;
            this.aField1.SelectedIndexChanged += new System.EventHandler(this.aField1_SelectedIndexChanged);
            // 
            // aComparer1
            // 
            this.aComparer1.FormattingEnabled = true;
            this.aComparer1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aComparer1.Items.AddRange(new object[] {
            "=",
            "!=",
            ">=",
            "<=",
            ">",
            "<"});
            this.aComparer1.Location = new System.Drawing.Point(142, 36);
            this.aComparer1.Name = "aComparer1";
            this.aComparer1.Size = new System.Drawing.Size(45, 21);
            this.aComparer1.TabIndex = 7;
            this.aComparer1.SelectedIndexChanged += new System.EventHandler(this.aComparer1_SelectedIndexChanged);
            // 
            // aDate1
            // 
            this.aDate1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.aDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate1.Location = new System.Drawing.Point(192, 36);
            this.aDate1.Name = "aDate1";
            this.aDate1.Size = new System.Drawing.Size(140, 20);
            this.aDate1.TabIndex = 8;
            this.aDate1.ValueChanged += new System.EventHandler(this.aDate1_ValueChanged);
            // 
            // aAnd
            // 
            this.aAnd.AutoSize = true;
            this.aAnd.UseVisualStyleBackColor = true;
            this.aAnd.Location = new System.Drawing.Point(342, 38);
            this.aAnd.Name = "aAnd";
            this.aAnd.TabIndex = 9;
            this.aAnd.Text = "oraz";
            this.aAnd.CheckedChanged += new System.EventHandler(this.aAnd_CheckedChanged);
            // 
            // aField2
            // 
            this.aField2.FormattingEnabled = true;
            this.aField2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aField2.Items.AddRange(new object[] {
            "data_zgloszenia",
            "data_awarii"});
            this.aField2.Location = new System.Drawing.Point(400, 36);
            this.aField2.Name = "aField2";
            this.aField2.Size = new System.Drawing.Size(130, 21);
            this.aField2.TabIndex = 10;
            this.aField2.SelectedIndexChanged += new System.EventHandler(this.aField2_SelectedIndexChanged);
            // 
            // aComparer2
            // 
            this.aComparer2.FormattingEnabled = true;
            this.aComparer2.Enabled = false;
            this.aComparer2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aComparer2.Items.AddRange(new object[] {
            "=",
            "!=",
            ">=",
            "<=",
            ">",
            "<"});
            this.aComparer2.Location = new System.Drawing.Point(534, 36);
            this.aComparer2.Name = "aComparer2";
            this.aComparer2.Size = new System.Drawing.Size(45, 21);
            this.aComparer2.TabIndex = 11;
            this.aComparer2.SelectedIndexChanged += new System.EventHandler(this.aComparer2_SelectedIndexChanged);
            // 
            // aDate2
            // 
            this.aDate2.CustomFormat = "yyyy-MM-dd HH:mm";
            this.aDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate2.Enabled = false;
            this.aDate2.Location = new System.Drawing.Point(584, 36);
            this.aDate2.Name = "aDate2";
            this.aDate2.Size = new System.Drawing.Size(140, 20);
            this.aDate2.TabIndex = 12;
            this.aDate2.ValueChanged += new System.EventHandler(this.aDate2_ValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 67);
            this.label24.Name = "label24";
            this.label24.TabIndex = 13;
            this.label24.Text = "Szukaj w:";
            // 
            // aSearch
            // 
            this.aSearch.FormattingEnabled = true;
            this.aSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aSearch.Items.AddRange(new object[] {
            "opis",
            "adnotacja"});
            this.aSearch.Location = new System.Drawing.Point(65, 64);
            this.aSearch.Name = "aSearch";
            this.aSearch.Size = new System.Drawing.Size(85, 21);
            this.aSearch.TabIndex = 14;
            this.aSearch.SelectedIndexChanged += new System.EventHandler(this.aSearch_SelectedIndexChanged);
            // 
            // aUwagi
            // 
            this.aUwagi.Location = new System.Drawing.Point(155, 64);
            this.aUwagi.Name = "aUwagi";
            this.aUwagi.Size = new System.Drawing.Size(230, 20);
            this.aUwagi.TabIndex = 15;
            this.aUwagi.KeyUp += new System.Windows.Forms.KeyEventHandler(this.aUwagi_KeyUp);
            // 
            // button11
            // 
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Location = new System.Drawing.Point(400, 62);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(80, 25);
            this.button11.TabIndex = 16;
            this.button11.Text = "Odśwież";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button12
            // 
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Visible = false;
            this.button12.Location = new System.Drawing.Point(485, 62);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(80, 25);
            this.button12.TabIndex = 17;
            this.button12.Text = "";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(735, 10);
            this.label26.Name = "label26";
            this.label26.TabIndex = 18;
            this.label26.Text = "Adnotacja (Enter zapisuje):";
            // 
            // aAdnotacja
            // 
            this.aAdnotacja.Multiline = true;
            this.aAdnotacja.Location = new System.Drawing.Point(735, 28);
            this.aAdnotacja.Name = "aAdnotacja";
            this.aAdnotacja.Size = new System.Drawing.Size(250, 40);
            this.aAdnotacja.TabIndex = 19;
            this.aAdnotacja.KeyUp += new System.Windows.Forms.KeyEventHandler(this.aAdnotacja_KeyUp);
            // 
            // button20
            // 
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Location = new System.Drawing.Point(885, 70);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(100, 25);
            this.button20.TabIndex = 20;
            this.button20.Text = "Zapisz adnotację";
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // awariegrid
            // 
            this.awariegrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.awariegrid.AllowUserToAddRows = false;
            this.awariegrid.AllowUserToDeleteRows = false;
            this.awariegrid.ReadOnly = true;
            this.awariegrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.awariegrid.MultiSelect = false;
            this.awariegrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.awariegrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.awariegrid.RowHeadersVisible = false;
            this.awariegrid.Name = "awariegrid";
            this.awariegrid.TabIndex = 0;
            this.awariegrid.Click += new System.EventHandler(this.awariegrid_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.splitContainer3);
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(1000, 664);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "Rejestr";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Panel1.Controls.Add(this.rOperator);
            this.splitContainer3.Panel1.Controls.Add(this.rOperatorBox);
            this.splitContainer3.Panel1.Controls.Add(this.label15);
            this.splitContainer3.Panel1.Controls.Add(this.rTresc);
            this.splitContainer3.Panel1.Controls.Add(this.button13);
            this.splitContainer3.Panel1.Controls.Add(this.button14);
            this.splitContainer3.Panel1.Controls.Add(this.label16);
            this.splitContainer3.Panel1.Controls.Add(this.rComparer1);
            this.splitContainer3.Panel1.Controls.Add(this.rDate1);
            this.splitContainer3.Panel1.Controls.Add(this.rAnd);
            this.splitContainer3.Panel1.Controls.Add(this.label17);
            this.splitContainer3.Panel1.Controls.Add(this.rComparer2);
            this.splitContainer3.Panel1.Controls.Add(this.rDate2);
            this.splitContainer3.Panel2.Controls.Add(this.rejestrGrid);
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Size = new System.Drawing.Size(994, 658);
            this.splitContainer3.SplitterDistance = 70;
            this.splitContainer3.TabIndex = 0;
            // 
            // rOperator
            // 
            this.rOperator.AutoSize = true;
            this.rOperator.UseVisualStyleBackColor = true;
            this.rOperator.Location = new System.Drawing.Point(8, 10);
            this.rOperator.Name = "rOperator";
            this.rOperator.TabIndex = 0;
            this.rOperator.Text = "Operator";
            this.rOperator.CheckedChanged += new System.EventHandler(this.rOperator_CheckedChanged);
            // 
            // rOperatorBox
            // 
            this.rOperatorBox.FormattingEnabled = true;
            this.rOperatorBox.Enabled = false;
            this.rOperatorBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rOperatorBox.Location = new System.Drawing.Point(90, 8);
            this.rOperatorBox.Name = "rOperatorBox";
            this.rOperatorBox.Size = new System.Drawing.Size(120, 21);
            this.rOperatorBox.TabIndex = 1;
            this.rOperatorBox.SelectedIndexChanged += new System.EventHandler(this.rOperatorBox_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(222, 11);
            this.label15.Name = "label15";
            this.label15.TabIndex = 2;
            this.label15.Text = "Treść:";
            // 
            // rTresc
            // 
            this.rTresc.Location = new System.Drawing.Point(265, 8);
            this.rTresc.Name = "rTresc";
            this.rTresc.Size = new System.Drawing.Size(250, 20);
            this.rTresc.TabIndex = 3;
            this.rTresc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rTresc_KeyUp);
            // 
            // button13
            // 
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Location = new System.Drawing.Point(525, 6);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(80, 25);
            this.button13.TabIndex = 4;
            this.button13.Text = "Odśwież";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button14
            // 
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Visible = false;
            this.button14.Location = new System.Drawing.Point(610, 6);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(80, 25);
            this.button14.TabIndex = 5;
            this.button14.Text = "";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 39);
            this.label16.Name = "label16";
            this.label16.TabIndex = 6;
            this.label16.Text = "Data";
            // 
            // rComparer1
            // 
            this.rComparer1.FormattingEnabled = true;
            this.rComparer1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rComparer1.Items.AddRange(new object[] {
            "=",
            "!=",
            ">=",
            "<=",
            ">",
            "<"});
            this.rComparer1.Location = new System.Drawing.Point(50, 36);
            this.rComparer1.Name = "rComparer1";
            this.rComparer1.Size = new System.Drawing.Size(45, 21);
            this.rComparer1.TabIndex = 7;
            this.rComparer1.SelectedIndexChanged += new System.EventHandler(this.rComparer1_SelectedIndexChanged);
            // 
            // rDate1
            // 
            this.rDate1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.rDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.rDate1.Location = new System.Drawing.Point(100, 36);
            this.rDate1.Name = "rDate1";
            this.rDate1.Size = new System.Drawing.Size(140, 20);
            this.rDate1.TabIndex = 8;
            this.rDate1.ValueChanged += new System.EventHandler(this.rDate1_ValueChanged);
            // 
            // rAnd
            // 
            this.rAnd.AutoSize = true;
            this.rAnd.UseVisualStyleBackColor = true;
            this.rAnd.Location = new System.Drawing.Point(250, 38);
            this.rAnd.Name = "rAnd";
            this.rAnd.TabIndex = 9;
            this.rAnd.Text = "oraz";
            this.rAnd.CheckedChanged += new System.EventHandler(this.rAnd_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(305, 39);
            this.label17.Name = "label17";
            this.label17.TabIndex = 10;
            this.label17.Text = "data";
            // 
            // rComparer2
            // 
            this.rComparer2.FormattingEnabled = true;
            this.rComparer2.Enabled = false;
            this.rComparer2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rComparer2.Items.AddRange(new object[] {
            "=",
            "!=",
            ">=",
            "<=",
            ">",
            "<"});
            this.rComparer2.Location = new System.Drawing.Point(340, 36);
            this.rComparer2.Name = "rComparer2";
            this.rComparer2.Size = new System.Drawing.Size(45, 21);
            this.rComparer2.TabIndex = 11;
            this.rComparer2.SelectedIndexChanged += new System.EventHandler(this.rComparer2_SelectedIndexChanged);
            // 
            // rDate2
            // 
            this.rDate2.CustomFormat = "yyyy-MM-dd HH:mm";
            this.rDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.rDate2.Enabled = false;
            this.rDate2.Location = new System.Drawing.Point(390, 36);
            this.rDate2.Name = "rDate2";
            this.rDate2.Size = new System.Drawing.Size(140, 20);
            this.rDate2.TabIndex = 12;
            this.rDate2.ValueChanged += new System.EventHandler(this.rDate2_ValueChanged);
            // 
            // rejestrGrid
            // 
            this.rejestrGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rejestrGrid.AllowUserToAddRows = false;
            this.rejestrGrid.AllowUserToDeleteRows = false;
            this.rejestrGrid.ReadOnly = true;
            this.rejestrGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.rejestrGrid.MultiSelect = false;
            this.rejestrGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.rejestrGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rejestrGrid.RowHeadersVisible = false;
            this.rejestrGrid.Name = "rejestrGrid";
            this.rejestrGrid.TabIndex = 0;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.splitContainer5);
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.UseVisualStyleBackColor = true;
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(1000, 664);
            this.tabPage12.TabIndex = 3;
            this.tabPage12.Text = "Tagi nagrań";
            // 
            // splitContainer5
            // 
            this.splitContainer5.Panel1.Controls.Add(this.cbTagOsm);
            this.splitContainer5.Panel1.Controls.Add(this.tagOsm);
            this.splitContainer5.Panel1.Controls.Add(this.cbTagKamera);
            this.splitContainer5.Panel1.Controls.Add(this.tagKamera);
            this.splitContainer5.Panel1.Controls.Add(this.label41);
            this.splitContainer5.Panel1.Controls.Add(this.tagOpis);
            this.splitContainer5.Panel1.Controls.Add(this.button25);
            this.splitContainer5.Panel1.Controls.Add(this.button26);
            this.splitContainer5.Panel1.Controls.Add(this.label42);
            this.splitContainer5.Panel1.Controls.Add(this.tagComparer1);
            this.splitContainer5.Panel1.Controls.Add(this.dataOd);
            this.splitContainer5.Panel1.Controls.Add(this.tagAndOr);
            this.splitContainer5.Panel1.Controls.Add(this.tagComparer2);
            this.splitContainer5.Panel1.Controls.Add(this.dataDo);
            this.splitContainer5.Panel2.Controls.Add(this.tagigrid);
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Size = new System.Drawing.Size(994, 658);
            this.splitContainer5.SplitterDistance = 70;
            this.splitContainer5.TabIndex = 0;
            // 
            // cbTagOsm
            // 
            this.cbTagOsm.AutoSize = true;
            this.cbTagOsm.UseVisualStyleBackColor = true;
            this.cbTagOsm.Location = new System.Drawing.Point(8, 10);
            this.cbTagOsm.Name = "cbTagOsm";
            this.cbTagOsm.TabIndex = 0;
            this.cbTagOsm.Text = "Operator";
            this.cbTagOsm.CheckedChanged += new System.EventHandler(this.cbTagOsm_CheckedChanged);
            // 
            // tagOsm
            // 
            this.tagOsm.FormattingEnabled = true;
            this.tagOsm.Enabled = false;
            this.tagOsm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tagOsm.Location = new System.Drawing.Point(90, 8);
            this.tagOsm.Name = "tagOsm";
            this.tagOsm.Size = new System.Drawing.Size(120, 21);
            this.tagOsm.TabIndex = 1;
            this.tagOsm.SelectedIndexChanged += new System.EventHandler(this.tagOsm_SelectedIndexChanged);
            // 
            // cbTagKamera
            // 
            this.cbTagKamera.AutoSize = true;
            this.cbTagKamera.UseVisualStyleBackColor = true;
            this.cbTagKamera.Location = new System.Drawing.Point(222, 10);
            this.cbTagKamera.Name = "cbTagKamera";
            this.cbTagKamera.TabIndex = 2;
            this.cbTagKamera.Text = "Kamera";
            this.cbTagKamera.CheckedChanged += new System.EventHandler(this.cbTagKamera_CheckedChanged);
            // 
            // tagKamera
            // 
            this.tagKamera.FormattingEnabled = true;
            this.tagKamera.Enabled = false;
            this.tagKamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tagKamera.Location = new System.Drawing.Point(290, 8);
            this.tagKamera.Name = "tagKamera";
            this.tagKamera.Size = new System.Drawing.Size(160, 21);
            this.tagKamera.TabIndex = 3;
            this.tagKamera.SelectedIndexChanged += new System.EventHandler(this.tagKamera_SelectedIndexChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(462, 11);
            this.label41.Name = "label41";
            this.label41.TabIndex = 4;
            this.label41.Text = "Komentarz:";
            // 
            // tagOpis
            // 
            this.tagOpis.Location = new System.Drawing.Point(530, 8);
            this.tagOpis.Name = "tagOpis";
            this.tagOpis.Size = new System.Drawing.Size(200, 20);
            this.tagOpis.TabIndex = 5;
            // 
            // button25
            // 
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Location = new System.Drawing.Point(740, 6);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(80, 25);
            this.button25.TabIndex = 6;
            this.button25.Text = "Odśwież";
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // button26
            // 
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Visible = false;
            this.button26.Location = new System.Drawing.Point(825, 6);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(80, 25);
            this.button26.TabIndex = 7;
            this.button26.Text = "";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(8, 39);
            this.label42.Name = "label42";
            this.label42.TabIndex = 8;
            this.label42.Text = "Data tagowania";
            // 
            // tagComparer1
            // 
            this.tagComparer1.FormattingEnabled = true;
            this.tagComparer1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tagComparer1.Items.AddRange(new object[] {
            "=",
            "!=",
            ">=",
            "<=",
            ">",
            "<"});
            this.tagComparer1.Location = new System.Drawing.Point(95, 36);
            this.tagComparer1.Name = "tagComparer1";
            this.tagComparer1.Size = new System.Drawing.Size(45, 21);
            this.tagComparer1.TabIndex = 9;
            this.tagComparer1.SelectedIndexChanged += new System.EventHandler(this.tagComparer1_SelectedIndexChanged);
            // 
            // dataOd
            // 
            this.dataOd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dataOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataOd.Location = new System.Drawing.Point(145, 36);
            this.dataOd.Name = "dataOd";
            this.dataOd.Size = new System.Drawing.Size(140, 20);
            this.dataOd.TabIndex = 10;
            this.dataOd.ValueChanged += new System.EventHandler(this.dataOd_ValueChanged);
            // 
            // tagAndOr
            // 
            this.tagAndOr.AutoSize = true;
            this.tagAndOr.UseVisualStyleBackColor = true;
            this.tagAndOr.Location = new System.Drawing.Point(295, 38);
            this.tagAndOr.Name = "tagAndOr";
            this.tagAndOr.TabIndex = 11;
            this.tagAndOr.Text = "oraz";
            this.tagAndOr.CheckedChanged += new System.EventHandler(this.tagAndOr_CheckedChanged);
            // 
            // tagComparer2
            // 
            this.tagComparer2.FormattingEnabled = true;
            this.tagComparer2.Enabled = false;
            this.tagComparer2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tagComparer2.Items.AddRange(new object[] {
            "=",
            "!=",
            ">=",
            "<=",
            ">",
            "<"});
            this.tagComparer2.Location = new System.Drawing.Point(350, 36);
            this.tagComparer2.Name = "tagComparer2";
            this.tagComparer2.Size = new System.Drawing.Size(45, 21);
            this.tagComparer2.TabIndex = 12;
            this.tagComparer2.SelectedIndexChanged += new System.EventHandler(this.tagComparer2_SelectedIndexChanged);
            // 
            // dataDo
            // 
            this.dataDo.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dataDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataDo.Enabled = false;
            this.dataDo.Location = new System.Drawing.Point(400, 36);
            this.dataDo.Name = "dataDo";
            this.dataDo.Size = new System.Drawing.Size(140, 20);
            this.dataDo.TabIndex = 13;
            this.dataDo.ValueChanged += new System.EventHandler(this.dataDo_ValueChanged);
            // 
            // tagigrid
            // 
            this.tagigrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tagigrid.AllowUserToAddRows = false;
            this.tagigrid.AllowUserToDeleteRows = false;
            this.tagigrid.ReadOnly = true;
            this.tagigrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tagigrid.MultiSelect = false;
            this.tagigrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.tagigrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tagigrid.RowHeadersVisible = false;
            this.tagigrid.Name = "tagigrid";
            this.tagigrid.TabIndex = 0;
            this.tagigrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.tagigrid_CellFormatting);
            this.tagigrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.tagigrid_RowPostPaint);
            this.tagigrid.DoubleClick += new System.EventHandler(this.tagigrid_DoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.label48);
            this.tabPage2.Controls.Add(this.button27);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.listaKamerZBVMS);
            this.tabPage2.Controls.Add(this.button28);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1000, 664);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Edycja kamer";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listaKamer);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.nrKamery);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lokalizacjaKamery);
            this.groupBox1.Controls.Add(this.buttonDodajKamere);
            this.groupBox1.Controls.Add(this.buttonZapiszZmianyKamery);
            this.groupBox1.Controls.Add(this.buttonUsunKamere);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 600);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Kamery";
            // 
            // listaKamer
            // 
            this.listaKamer.FormattingEnabled = true;
            this.listaKamer.Location = new System.Drawing.Point(10, 20);
            this.listaKamer.Name = "listaKamer";
            this.listaKamer.Size = new System.Drawing.Size(220, 560);
            this.listaKamer.TabIndex = 0;
            this.listaKamer.SelectedIndexChanged += new System.EventHandler(this.listaKamer_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(245, 23);
            this.label3.Name = "label3";
            this.label3.TabIndex = 1;
            this.label3.Text = "Numer:";
            // 
            // nrKamery
            // 
            this.nrKamery.Location = new System.Drawing.Point(320, 20);
            this.nrKamery.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nrKamery.Name = "nrKamery";
            this.nrKamery.Size = new System.Drawing.Size(80, 20);
            this.nrKamery.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(245, 50);
            this.label4.Name = "label4";
            this.label4.TabIndex = 3;
            this.label4.Text = "Lokalizacja:";
            // 
            // lokalizacjaKamery
            // 
            this.lokalizacjaKamery.Location = new System.Drawing.Point(320, 47);
            this.lokalizacjaKamery.Name = "lokalizacjaKamery";
            this.lokalizacjaKamery.Size = new System.Drawing.Size(150, 20);
            this.lokalizacjaKamery.TabIndex = 4;
            // 
            // buttonDodajKamere
            // 
            this.buttonDodajKamere.UseVisualStyleBackColor = true;
            this.buttonDodajKamere.Location = new System.Drawing.Point(245, 80);
            this.buttonDodajKamere.Name = "buttonDodajKamere";
            this.buttonDodajKamere.Size = new System.Drawing.Size(225, 25);
            this.buttonDodajKamere.TabIndex = 5;
            this.buttonDodajKamere.Text = "Dodaj nową kamerę";
            this.buttonDodajKamere.Click += new System.EventHandler(this.buttonDodajKamere_Click);
            // 
            // buttonZapiszZmianyKamery
            // 
            this.buttonZapiszZmianyKamery.UseVisualStyleBackColor = true;
            this.buttonZapiszZmianyKamery.Location = new System.Drawing.Point(245, 110);
            this.buttonZapiszZmianyKamery.Name = "buttonZapiszZmianyKamery";
            this.buttonZapiszZmianyKamery.Size = new System.Drawing.Size(225, 25);
            this.buttonZapiszZmianyKamery.TabIndex = 6;
            this.buttonZapiszZmianyKamery.Text = "Zapisz zmiany zaznaczonej kamery";
            this.buttonZapiszZmianyKamery.Click += new System.EventHandler(this.buttonZapiszZmianyKamery_Click);
            // 
            // buttonUsunKamere
            // 
            this.buttonUsunKamere.UseVisualStyleBackColor = true;
            this.buttonUsunKamere.Location = new System.Drawing.Point(245, 140);
            this.buttonUsunKamere.Name = "buttonUsunKamere";
            this.buttonUsunKamere.Size = new System.Drawing.Size(225, 25);
            this.buttonUsunKamere.TabIndex = 7;
            this.buttonUsunKamere.Text = "Usuń zaznaczoną kamerę";
            this.buttonUsunKamere.Click += new System.EventHandler(this.buttonUsunKamere_Click);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(500, 8);
            this.label48.Name = "label48";
            this.label48.TabIndex = 1;
            this.label48.Text = "Import kamer z BVMS (program BVMS włączony na tym komputerze):";
            // 
            // button27
            // 
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Location = new System.Drawing.Point(500, 28);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(225, 25);
            this.button27.TabIndex = 2;
            this.button27.Text = "Pobierz listę kamer z BVMS";
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(500, 60);
            this.label47.Name = "label47";
            this.label47.TabIndex = 3;
            this.label47.Text = "Kamery BVMS, których nie ma w bazie:";
            // 
            // listaKamerZBVMS
            // 
            this.listaKamerZBVMS.FormattingEnabled = true;
            this.listaKamerZBVMS.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listaKamerZBVMS.Location = new System.Drawing.Point(500, 78);
            this.listaKamerZBVMS.Name = "listaKamerZBVMS";
            this.listaKamerZBVMS.Size = new System.Drawing.Size(300, 450);
            this.listaKamerZBVMS.TabIndex = 4;
            // 
            // button28
            // 
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Location = new System.Drawing.Point(500, 535);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(225, 25);
            this.button28.TabIndex = 5;
            this.button28.Text = "Dodaj zaznaczone kamery";
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1000, 664);
            this.tabPage3.TabIndex = 5;
            this.tabPage3.Text = "Edycja operatorów";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listaOperatorow);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.nrOperatora);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.loginOperatora);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.nazwaOperatora);
            this.groupBox2.Controls.Add(this.koniecznoscZmianyHaslaOperatora);
            this.groupBox2.Controls.Add(this.ukrytyOperator);
            this.groupBox2.Controls.Add(this.cbAdmin);
            this.groupBox2.Controls.Add(this.buttonDodajNowegoOperatora);
            this.groupBox2.Controls.Add(this.buttonZapiszZmianyOperatora);
            this.groupBox2.Controls.Add(this.buttonUsunOperatora);
            this.groupBox2.Controls.Add(this.buttonGenerujNoweHaslo);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.button22);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(640, 600);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.Text = "Operatorzy";
            // 
            // listaOperatorow
            // 
            this.listaOperatorow.FormattingEnabled = true;
            this.listaOperatorow.Location = new System.Drawing.Point(10, 20);
            this.listaOperatorow.Name = "listaOperatorow";
            this.listaOperatorow.Size = new System.Drawing.Size(300, 560);
            this.listaOperatorow.TabIndex = 0;
            this.listaOperatorow.SelectedIndexChanged += new System.EventHandler(this.listaOperatorow_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(325, 23);
            this.label5.Name = "label5";
            this.label5.TabIndex = 1;
            this.label5.Text = "Numer:";
            // 
            // nrOperatora
            // 
            this.nrOperatora.Location = new System.Drawing.Point(400, 20);
            this.nrOperatora.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nrOperatora.Name = "nrOperatora";
            this.nrOperatora.Size = new System.Drawing.Size(80, 20);
            this.nrOperatora.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(325, 50);
            this.label6.Name = "label6";
            this.label6.TabIndex = 3;
            this.label6.Text = "Login:";
            // 
            // loginOperatora
            // 
            this.loginOperatora.Location = new System.Drawing.Point(400, 47);
            this.loginOperatora.Name = "loginOperatora";
            this.loginOperatora.Size = new System.Drawing.Size(225, 20);
            this.loginOperatora.TabIndex = 4;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(325, 77);
            this.label23.Name = "label23";
            this.label23.TabIndex = 5;
            this.label23.Text = "Nazwa:";
            // 
            // nazwaOperatora
            // 
            this.nazwaOperatora.Location = new System.Drawing.Point(400, 74);
            this.nazwaOperatora.Name = "nazwaOperatora";
            this.nazwaOperatora.Size = new System.Drawing.Size(225, 20);
            this.nazwaOperatora.TabIndex = 6;
            // 
            // koniecznoscZmianyHaslaOperatora
            // 
            this.koniecznoscZmianyHaslaOperatora.AutoSize = true;
            this.koniecznoscZmianyHaslaOperatora.UseVisualStyleBackColor = true;
            this.koniecznoscZmianyHaslaOperatora.Location = new System.Drawing.Point(325, 102);
            this.koniecznoscZmianyHaslaOperatora.Name = "koniecznoscZmianyHaslaOperatora";
            this.koniecznoscZmianyHaslaOperatora.TabIndex = 7;
            this.koniecznoscZmianyHaslaOperatora.Text = "Konieczna zmiana hasła";
            // 
            // ukrytyOperator
            // 
            this.ukrytyOperator.AutoSize = true;
            this.ukrytyOperator.UseVisualStyleBackColor = true;
            this.ukrytyOperator.Location = new System.Drawing.Point(325, 124);
            this.ukrytyOperator.Name = "ukrytyOperator";
            this.ukrytyOperator.TabIndex = 8;
            this.ukrytyOperator.Text = "Ukryty";
            // 
            // cbAdmin
            // 
            this.cbAdmin.AutoSize = true;
            this.cbAdmin.UseVisualStyleBackColor = true;
            this.cbAdmin.Location = new System.Drawing.Point(325, 146);
            this.cbAdmin.Name = "cbAdmin";
            this.cbAdmin.TabIndex = 9;
            this.cbAdmin.Text = "Administrator";
            // 
            // buttonDodajNowegoOperatora
            // 
            this.buttonDodajNowegoOperatora.UseVisualStyleBackColor = true;
            this.buttonDodajNowegoOperatora.Location = new System.Drawing.Point(325, 175);
            this.buttonDodajNowegoOperatora.Name = "buttonDodajNowegoOperatora";
            this.buttonDodajNowegoOperatora.Size = new System.Drawing.Size(300, 25);
            this.buttonDodajNowegoOperatora.TabIndex = 10;
            this.buttonDodajNowegoOperatora.Text = "Dodaj nowego operatora";
            this.buttonDodajNowegoOperatora.Click += new System.EventHandler(this.buttonDodajNowegoOperatora_Click);
            // 
            // buttonZapiszZmianyOperatora
            // 
            this.buttonZapiszZmianyOperatora.UseVisualStyleBackColor = true;
            this.buttonZapiszZmianyOperatora.Location = new System.Drawing.Point(325, 205);
            this.buttonZapiszZmianyOperatora.Name = "buttonZapiszZmianyOperatora";
            this.buttonZapiszZmianyOperatora.Size = new System.Drawing.Size(300, 25);
            this.buttonZapiszZmianyOperatora.TabIndex = 11;
            this.buttonZapiszZmianyOperatora.Text = "Zapisz zmiany zaznaczonego operatora";
            this.buttonZapiszZmianyOperatora.Click += new System.EventHandler(this.buttonZapiszZmianyOperatora_Click);
            // 
            // buttonUsunOperatora
            // 
            this.buttonUsunOperatora.UseVisualStyleBackColor = true;
            this.buttonUsunOperatora.Location = new System.Drawing.Point(325, 235);
            this.buttonUsunOperatora.Name = "buttonUsunOperatora";
            this.buttonUsunOperatora.Size = new System.Drawing.Size(300, 25);
            this.buttonUsunOperatora.TabIndex = 12;
            this.buttonUsunOperatora.Text = "Usuń zaznaczonego operatora";
            this.buttonUsunOperatora.Click += new System.EventHandler(this.buttonUsunOperatora_Click);
            // 
            // buttonGenerujNoweHaslo
            // 
            this.buttonGenerujNoweHaslo.UseVisualStyleBackColor = true;
            this.buttonGenerujNoweHaslo.Location = new System.Drawing.Point(325, 265);
            this.buttonGenerujNoweHaslo.Name = "buttonGenerujNoweHaslo";
            this.buttonGenerujNoweHaslo.Size = new System.Drawing.Size(300, 25);
            this.buttonGenerujNoweHaslo.TabIndex = 13;
            this.buttonGenerujNoweHaslo.Text = "Wygeneruj nowe hasło";
            this.buttonGenerujNoweHaslo.Click += new System.EventHandler(this.buttonGenerujNoweHaslo_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(325, 300);
            this.label36.Name = "label36";
            this.label36.TabIndex = 14;
            this.label36.Text = "Logowanie domenowe (LDAP):";
            // 
            // button22
            // 
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Location = new System.Drawing.Point(325, 318);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(300, 25);
            this.button22.TabIndex = 15;
            this.button22.Text = "Usuń powiązanie z kontem domeny";
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(325, 355);
            this.label7.Name = "label7";
            this.label7.TabIndex = 16;
            this.label7.Text = "Nowy operator dostaje wygenerowane hasło";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(325, 375);
            this.label8.Name = "label8";
            this.label8.TabIndex = 17;
            this.label8.Text = "[A] - administrator, (U) - ukryty";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1000, 664);
            this.tabPage4.TabIndex = 6;
            this.tabPage4.Text = "Edycja komu zgłoszono";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listaKomuZgloszono);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.nazwaInstytucji);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.pelnaNazwaInstytucji);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.kolejnoscKomuZgloszono);
            this.groupBox3.Controls.Add(this.ukrytyKomuZgloszono);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Location = new System.Drawing.Point(8, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(640, 600);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.Text = "Komu zgłoszono";
            // 
            // listaKomuZgloszono
            // 
            this.listaKomuZgloszono.FormattingEnabled = true;
            this.listaKomuZgloszono.Location = new System.Drawing.Point(10, 20);
            this.listaKomuZgloszono.Name = "listaKomuZgloszono";
            this.listaKomuZgloszono.Size = new System.Drawing.Size(300, 560);
            this.listaKomuZgloszono.TabIndex = 0;
            this.listaKomuZgloszono.SelectedIndexChanged += new System.EventHandler(this.listaKomuZgloszono_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(325, 23);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Nazwa:";
            // 
            // nazwaInstytucji
            // 
            this.nazwaInstytucji.Location = new System.Drawing.Point(410, 20);
            this.nazwaInstytucji.Name = "nazwaInstytucji";
            this.nazwaInstytucji.Size = new System.Drawing.Size(215, 20);
            this.nazwaInstytucji.TabIndex = 2;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(325, 50);
            this.label22.Name = "label22";
            this.label22.TabIndex = 3;
            this.label22.Text = "Pełna nazwa:";
            // 
            // pelnaNazwaInstytucji
            // 
            this.pelnaNazwaInstytucji.Location = new System.Drawing.Point(410, 47);
            this.pelnaNazwaInstytucji.Name = "pelnaNazwaInstytucji";
            this.pelnaNazwaInstytucji.Size = new System.Drawing.Size(215, 20);
            this.pelnaNazwaInstytucji.TabIndex = 4;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(325, 77);
            this.label40.Name = "label40";
            this.label40.TabIndex = 5;
            this.label40.Text = "Kolejność:";
            // 
            // kolejnoscKomuZgloszono
            // 
            this.kolejnoscKomuZgloszono.Location = new System.Drawing.Point(410, 74);
            this.kolejnoscKomuZgloszono.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.kolejnoscKomuZgloszono.Name = "kolejnoscKomuZgloszono";
            this.kolejnoscKomuZgloszono.Size = new System.Drawing.Size(80, 20);
            this.kolejnoscKomuZgloszono.TabIndex = 6;
            // 
            // ukrytyKomuZgloszono
            // 
            this.ukrytyKomuZgloszono.AutoSize = true;
            this.ukrytyKomuZgloszono.UseVisualStyleBackColor = true;
            this.ukrytyKomuZgloszono.Location = new System.Drawing.Point(325, 102);
            this.ukrytyKomuZgloszono.Name = "ukrytyKomuZgloszono";
            this.ukrytyKomuZgloszono.TabIndex = 7;
            this.ukrytyKomuZgloszono.Text = "Ukryty";
            // 
            // button4
            // 
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Location = new System.Drawing.Point(325, 130);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(300, 25);
            this.button4.TabIndex = 8;
            this.button4.Text = "Dodaj nową pozycję";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Location = new System.Drawing.Point(325, 160);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(300, 25);
            this.button5.TabIndex = 9;
            this.button5.Text = "Zapisz zmiany zaznaczonej pozycji";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button3
            // 
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Location = new System.Drawing.Point(325, 190);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(300, 25);
            this.button3.TabIndex = 10;
            this.button3.Text = "Usuń zaznaczoną pozycję";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tableLayoutPanel2);
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1000, 664);
            this.tabPage5.TabIndex = 7;
            this.tabPage5.Text = "Edycja co zgłoszono";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox5, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.listaCoZgloszono);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.nazwaCoZgloszono);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.kolorCoZgloszono);
            this.groupBox4.Controls.Add(this.kolor);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.kolejnoscCoZgloszono);
            this.groupBox4.Controls.Add(this.ukrytyCoZgloszono);
            this.groupBox4.Controls.Add(this.button7);
            this.groupBox4.Controls.Add(this.button8);
            this.groupBox4.Controls.Add(this.button6);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabIndex = 0;
            this.groupBox4.Text = "Co zgłoszono";
            // 
            // listaCoZgloszono
            // 
            this.listaCoZgloszono.FormattingEnabled = true;
            this.listaCoZgloszono.Location = new System.Drawing.Point(10, 20);
            this.listaCoZgloszono.Name = "listaCoZgloszono";
            this.listaCoZgloszono.Size = new System.Drawing.Size(280, 560);
            this.listaCoZgloszono.TabIndex = 0;
            this.listaCoZgloszono.SelectedIndexChanged += new System.EventHandler(this.listaCoZgloszono_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(300, 23);
            this.label10.Name = "label10";
            this.label10.TabIndex = 1;
            this.label10.Text = "Nazwa:";
            // 
            // nazwaCoZgloszono
            // 
            this.nazwaCoZgloszono.Location = new System.Drawing.Point(370, 20);
            this.nazwaCoZgloszono.Name = "nazwaCoZgloszono";
            this.nazwaCoZgloszono.Size = new System.Drawing.Size(180, 20);
            this.nazwaCoZgloszono.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(300, 50);
            this.label11.Name = "label11";
            this.label11.TabIndex = 3;
            this.label11.Text = "Kolor:";
            // 
            // kolorCoZgloszono
            // 
            this.kolorCoZgloszono.FormattingEnabled = true;
            this.kolorCoZgloszono.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kolorCoZgloszono.Location = new System.Drawing.Point(370, 47);
            this.kolorCoZgloszono.Name = "kolorCoZgloszono";
            this.kolorCoZgloszono.Size = new System.Drawing.Size(150, 21);
            this.kolorCoZgloszono.TabIndex = 4;
            this.kolorCoZgloszono.SelectedIndexChanged += new System.EventHandler(this.kolorCoZgloszono_SelectedIndexChanged);
            // 
            // kolor
            // 
            this.kolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.kolor.Location = new System.Drawing.Point(525, 47);
            this.kolor.Name = "kolor";
            this.kolor.Size = new System.Drawing.Size(25, 21);
            this.kolor.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(300, 77);
            this.label12.Name = "label12";
            this.label12.TabIndex = 6;
            this.label12.Text = "Kolejność:";
            // 
            // kolejnoscCoZgloszono
            // 
            this.kolejnoscCoZgloszono.Location = new System.Drawing.Point(370, 74);
            this.kolejnoscCoZgloszono.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.kolejnoscCoZgloszono.Name = "kolejnoscCoZgloszono";
            this.kolejnoscCoZgloszono.Size = new System.Drawing.Size(80, 20);
            this.kolejnoscCoZgloszono.TabIndex = 7;
            // 
            // ukrytyCoZgloszono
            // 
            this.ukrytyCoZgloszono.AutoSize = true;
            this.ukrytyCoZgloszono.UseVisualStyleBackColor = true;
            this.ukrytyCoZgloszono.Location = new System.Drawing.Point(300, 102);
            this.ukrytyCoZgloszono.Name = "ukrytyCoZgloszono";
            this.ukrytyCoZgloszono.TabIndex = 8;
            this.ukrytyCoZgloszono.Text = "Ukryty";
            // 
            // button7
            // 
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Location = new System.Drawing.Point(300, 130);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(250, 25);
            this.button7.TabIndex = 9;
            this.button7.Text = "Dodaj nową pozycję";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Location = new System.Drawing.Point(300, 160);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(250, 25);
            this.button8.TabIndex = 10;
            this.button8.Text = "Zapisz zmiany zaznaczonej pozycji";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button6
            // 
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Location = new System.Drawing.Point(300, 190);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(250, 25);
            this.button6.TabIndex = 11;
            this.button6.Text = "Usuń zaznaczoną pozycję";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.listaKomuZgloszonoDlaCoZgloszono);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.komuZgloszonoDlaCoZgloszono);
            this.groupBox5.Controls.Add(this.button10);
            this.groupBox5.Controls.Add(this.button9);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabIndex = 1;
            this.groupBox5.Text = "Przyciski \"komu zgłoszono\" zaznaczonej pozycji";
            // 
            // listaKomuZgloszonoDlaCoZgloszono
            // 
            this.listaKomuZgloszonoDlaCoZgloszono.FormattingEnabled = true;
            this.listaKomuZgloszonoDlaCoZgloszono.Location = new System.Drawing.Point(10, 20);
            this.listaKomuZgloszonoDlaCoZgloszono.Name = "listaKomuZgloszonoDlaCoZgloszono";
            this.listaKomuZgloszonoDlaCoZgloszono.Size = new System.Drawing.Size(350, 300);
            this.listaKomuZgloszonoDlaCoZgloszono.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 330);
            this.label13.Name = "label13";
            this.label13.TabIndex = 1;
            this.label13.Text = "Komu zgłoszono:";
            // 
            // komuZgloszonoDlaCoZgloszono
            // 
            this.komuZgloszonoDlaCoZgloszono.FormattingEnabled = true;
            this.komuZgloszonoDlaCoZgloszono.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.komuZgloszonoDlaCoZgloszono.Location = new System.Drawing.Point(110, 327);
            this.komuZgloszonoDlaCoZgloszono.Name = "komuZgloszonoDlaCoZgloszono";
            this.komuZgloszonoDlaCoZgloszono.Size = new System.Drawing.Size(250, 21);
            this.komuZgloszonoDlaCoZgloszono.TabIndex = 2;
            // 
            // button10
            // 
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Location = new System.Drawing.Point(10, 357);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(350, 25);
            this.button10.TabIndex = 3;
            this.button10.Text = "Dodaj przycisk";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button9
            // 
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Location = new System.Drawing.Point(10, 387);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(350, 25);
            this.button9.TabIndex = 4;
            this.button9.Text = "Usuń zaznaczony przycisk";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox7);
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(1000, 664);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Edycja typów awarii";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.listaTypowAwarii);
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Controls.Add(this.nazwaTypu);
            this.groupBox7.Controls.Add(this.checkBoxUkryty);
            this.groupBox7.Controls.Add(this.button18);
            this.groupBox7.Controls.Add(this.button19);
            this.groupBox7.Controls.Add(this.button17);
            this.groupBox7.Location = new System.Drawing.Point(8, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(640, 600);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.Text = "Typy awarii";
            // 
            // listaTypowAwarii
            // 
            this.listaTypowAwarii.FormattingEnabled = true;
            this.listaTypowAwarii.Location = new System.Drawing.Point(10, 20);
            this.listaTypowAwarii.Name = "listaTypowAwarii";
            this.listaTypowAwarii.Size = new System.Drawing.Size(300, 560);
            this.listaTypowAwarii.TabIndex = 0;
            this.listaTypowAwarii.SelectedIndexChanged += new System.EventHandler(this.listaTypowAwarii_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(325, 23);
            this.label25.Name = "label25";
            this.label25.TabIndex = 1;
            this.label25.Text = "Nazwa:";
            // 
            // nazwaTypu
            // 
            this.nazwaTypu.Location = new System.Drawing.Point(400, 20);
            this.nazwaTypu.Name = "nazwaTypu";
            this.nazwaTypu.Size = new System.Drawing.Size(225, 20);
            this.nazwaTypu.TabIndex = 2;
            // 
            // checkBoxUkryty
            // 
            this.checkBoxUkryty.AutoSize = true;
            this.checkBoxUkryty.UseVisualStyleBackColor = true;
            this.checkBoxUkryty.Location = new System.Drawing.Point(325, 50);
            this.checkBoxUkryty.Name = "checkBoxUkryty";
            this.checkBoxUkryty.TabIndex = 3;
            this.checkBoxUkryty.Text = "Ukryty";
            // 
            // button18
            // 
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Location = new System.Drawing.Point(325, 78);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(300, 25);
            this.button18.TabIndex = 4;
            this.button18.Text = "Dodaj nowy typ";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // button19
            // 
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Location = new System.Drawing.Point(325, 108);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(300, 25);
            this.button19.TabIndex = 5;
            this.button19.Text = "Zapisz zmiany zaznaczonego typu";
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button17
            // 
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Location = new System.Drawing.Point(325, 138);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(300, 25);
            this.button17.TabIndex = 6;
            this.button17.Text = "Usuń zaznaczony typ";
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tableLayoutPanel1);
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1000, 664);
            this.tabPage6.TabIndex = 9;
            this.tabPage6.Text = "Raporty";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 330F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.raportGrid, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.raportTyp);
            this.groupBox6.Controls.Add(this.pZakresCzasu);
            this.groupBox6.Controls.Add(this.pKomuCoZgloszono);
            this.groupBox6.Controls.Add(this.button16);
            this.groupBox6.Controls.Add(this.button15);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabIndex = 0;
            this.groupBox6.Text = "Raport";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 23);
            this.label18.Name = "label18";
            this.label18.TabIndex = 0;
            this.label18.Text = "Typ raportu:";
            // 
            // raportTyp
            // 
            this.raportTyp.FormattingEnabled = true;
            this.raportTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.raportTyp.Items.AddRange(new object[] {
            "Zgłoszenia (filtry z zakładki Zgłoszenia)",
            "Zgłoszenia wg co zgłoszono",
            "Zgłoszenia wg instytucji",
            "Zgłoszenia wg operatorów",
            "Zgłoszenia wg kamer",
            "Informacje przekazane instytucjom",
            "Awarie (filtry z zakładki Awarie)"});
            this.raportTyp.Location = new System.Drawing.Point(10, 40);
            this.raportTyp.Name = "raportTyp";
            this.raportTyp.Size = new System.Drawing.Size(300, 21);
            this.raportTyp.TabIndex = 1;
            this.raportTyp.SelectedIndexChanged += new System.EventHandler(this.raportTyp_SelectedIndexChanged);
            // 
            // pZakresCzasu
            // 
            this.pZakresCzasu.Controls.Add(this.label19);
            this.pZakresCzasu.Controls.Add(this.label20);
            this.pZakresCzasu.Controls.Add(this.fRaportOd);
            this.pZakresCzasu.Controls.Add(this.label21);
            this.pZakresCzasu.Controls.Add(this.fRaportDo);
            this.pZakresCzasu.Location = new System.Drawing.Point(10, 68);
            this.pZakresCzasu.Name = "pZakresCzasu";
            this.pZakresCzasu.Size = new System.Drawing.Size(300, 60);
            this.pZakresCzasu.TabIndex = 2;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.TabIndex = 0;
            this.label19.Text = "Zakres czasu zdarzeń:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(0, 21);
            this.label20.Name = "label20";
            this.label20.TabIndex = 1;
            this.label20.Text = "Od:";
            // 
            // fRaportOd
            // 
            this.fRaportOd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.fRaportOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fRaportOd.Location = new System.Drawing.Point(30, 18);
            this.fRaportOd.Name = "fRaportOd";
            this.fRaportOd.Size = new System.Drawing.Size(140, 20);
            this.fRaportOd.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(0, 43);
            this.label21.Name = "label21";
            this.label21.TabIndex = 3;
            this.label21.Text = "Do:";
            // 
            // fRaportDo
            // 
            this.fRaportDo.CustomFormat = "yyyy-MM-dd HH:mm";
            this.fRaportDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fRaportDo.Location = new System.Drawing.Point(30, 40);
            this.fRaportDo.Name = "fRaportDo";
            this.fRaportDo.Size = new System.Drawing.Size(140, 20);
            this.fRaportDo.TabIndex = 4;
            // 
            // pKomuCoZgloszono
            // 
            this.pKomuCoZgloszono.Controls.Add(this.label28);
            this.pKomuCoZgloszono.Controls.Add(this.tabControl1);
            this.pKomuCoZgloszono.Location = new System.Drawing.Point(10, 132);
            this.pKomuCoZgloszono.Name = "pKomuCoZgloszono";
            this.pKomuCoZgloszono.Size = new System.Drawing.Size(300, 360);
            this.pKomuCoZgloszono.TabIndex = 3;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(0, 0);
            this.label28.Name = "label28";
            this.label28.TabIndex = 0;
            this.label28.Text = "Uwzględnij:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPage14);
            this.tabControl1.Controls.Add(this.tabPage15);
            this.tabControl1.Location = new System.Drawing.Point(0, 18);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(300, 340);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.cbKomuZgloszono);
            this.tabPage13.UseVisualStyleBackColor = true;
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.TabIndex = 0;
            this.tabPage13.Text = "Komu zgłoszono";
            // 
            // cbKomuZgloszono
            // 
            this.cbKomuZgloszono.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbKomuZgloszono.CheckOnClick = true;
            this.cbKomuZgloszono.FormattingEnabled = true;
            this.cbKomuZgloszono.Name = "cbKomuZgloszono";
            this.cbKomuZgloszono.TabIndex = 0;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.cbCoZgloszono);
            this.tabPage14.UseVisualStyleBackColor = true;
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.TabIndex = 1;
            this.tabPage14.Text = "Co zgłoszono";
            // 
            // cbCoZgloszono
            // 
            this.cbCoZgloszono.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCoZgloszono.CheckOnClick = true;
            this.cbCoZgloszono.FormattingEnabled = true;
            this.cbCoZgloszono.Name = "cbCoZgloszono";
            this.cbCoZgloszono.TabIndex = 0;
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.label14);
            this.tabPage15.Controls.Add(this.kamery);
            this.tabPage15.UseVisualStyleBackColor = true;
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.TabIndex = 2;
            this.tabPage15.Text = "Kamery";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 3);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "Kamera główna zgłoszenia:";
            // 
            // kamery
            // 
            this.kamery.CheckOnClick = true;
            this.kamery.FormattingEnabled = true;
            this.kamery.Location = new System.Drawing.Point(3, 20);
            this.kamery.Name = "kamery";
            this.kamery.Size = new System.Drawing.Size(285, 290);
            this.kamery.TabIndex = 1;
            // 
            // button16
            // 
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Location = new System.Drawing.Point(10, 500);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(145, 25);
            this.button16.TabIndex = 4;
            this.button16.Text = "Podgląd";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button15
            // 
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Location = new System.Drawing.Point(165, 500);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(145, 25);
            this.button15.TabIndex = 5;
            this.button15.Text = "Zapisz do CSV";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 530);
            this.label29.Name = "label29";
            this.label29.TabIndex = 6;
            this.label29.Text = "Zapis pyta o nazwę pliku CSV.";
            // 
            // raportGrid
            // 
            this.raportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.raportGrid.AllowUserToAddRows = false;
            this.raportGrid.AllowUserToDeleteRows = false;
            this.raportGrid.ReadOnly = true;
            this.raportGrid.RowHeadersVisible = false;
            this.raportGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.raportGrid.Name = "raportGrid";
            this.raportGrid.TabIndex = 1;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.groupBox8);
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.UseVisualStyleBackColor = true;
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(1000, 664);
            this.tabPage10.TabIndex = 10;
            this.tabPage10.Text = "Data zamknięcia";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label30);
            this.groupBox8.Controls.Add(this.aktualnaDataZamkniecia);
            this.groupBox8.Controls.Add(this.label31);
            this.groupBox8.Controls.Add(this.dataZamkniecia);
            this.groupBox8.Controls.Add(this.button21);
            this.groupBox8.Controls.Add(this.label32);
            this.groupBox8.Controls.Add(this.label33);
            this.groupBox8.Controls.Add(this.label34);
            this.groupBox8.Location = new System.Drawing.Point(8, 8);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(500, 200);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.Text = "Data zamknięcia";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 25);
            this.label30.Name = "label30";
            this.label30.TabIndex = 0;
            this.label30.Text = "Aktualna data zamknięcia:";
            // 
            // aktualnaDataZamkniecia
            // 
            this.aktualnaDataZamkniecia.AutoSize = true;
            this.aktualnaDataZamkniecia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.aktualnaDataZamkniecia.Location = new System.Drawing.Point(170, 25);
            this.aktualnaDataZamkniecia.Name = "aktualnaDataZamkniecia";
            this.aktualnaDataZamkniecia.TabIndex = 1;
            this.aktualnaDataZamkniecia.Text = "-";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 55);
            this.label31.Name = "label31";
            this.label31.TabIndex = 2;
            this.label31.Text = "Nowa data zamknięcia:";
            // 
            // dataZamkniecia
            // 
            this.dataZamkniecia.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dataZamkniecia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataZamkniecia.Location = new System.Drawing.Point(170, 52);
            this.dataZamkniecia.Name = "dataZamkniecia";
            this.dataZamkniecia.Size = new System.Drawing.Size(140, 20);
            this.dataZamkniecia.TabIndex = 3;
            // 
            // button21
            // 
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Location = new System.Drawing.Point(320, 50);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(150, 25);
            this.button21.TabIndex = 4;
            this.button21.Text = "Ustaw datę zamknięcia";
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 90);
            this.label32.Name = "label32";
            this.label32.TabIndex = 5;
            this.label32.Text = "Wpisów z datą nie późniejszą niż data zamknięcia";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 108);
            this.label33.Name = "label33";
            this.label33.TabIndex = 6;
            this.label33.Text = "nie można dodawać, zmieniać ani usuwać.";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 130);
            this.label34.Name = "label34";
            this.label34.TabIndex = 7;
            this.label34.Text = "Każda zmiana daty zamknięcia trafia do rejestru.";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.cBvms);
            this.tabPage11.Controls.Add(this.cLdap);
            this.tabPage11.Controls.Add(this.label37);
            this.tabPage11.Controls.Add(this.cBlockTime);
            this.tabPage11.Controls.Add(this.btnBlockTimeSave);
            this.tabPage11.Controls.Add(this.label38);
            this.tabPage11.Controls.Add(this.label39);
            this.tabPage11.Controls.Add(this.cTagBvms);
            this.tabPage11.Controls.Add(this.panelBvms);
            this.tabPage11.Controls.Add(this.label49);
            this.tabPage11.Controls.Add(this.button29);
            this.tabPage11.Controls.Add(this.data_restartu);
            this.tabPage11.Controls.Add(this.label50);
            this.tabPage11.Controls.Add(this.label35);
            this.tabPage11.Controls.Add(this.button23);
            this.tabPage11.Controls.Add(this.label51);
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.UseVisualStyleBackColor = true;
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(1000, 664);
            this.tabPage11.TabIndex = 11;
            this.tabPage11.Text = "Ustawienia";
            // 
            // cBvms
            // 
            this.cBvms.AutoSize = true;
            this.cBvms.UseVisualStyleBackColor = true;
            this.cBvms.Location = new System.Drawing.Point(10, 12);
            this.cBvms.Name = "cBvms";
            this.cBvms.TabIndex = 0;
            this.cBvms.Text = "Pokaż okno logowania do integracji z programem BVMS";
            this.cBvms.CheckedChanged += new System.EventHandler(this.cBvms_CheckedChanged);
            // 
            // cLdap
            // 
            this.cLdap.AutoSize = true;
            this.cLdap.UseVisualStyleBackColor = true;
            this.cLdap.Location = new System.Drawing.Point(10, 36);
            this.cLdap.Name = "cLdap";
            this.cLdap.TabIndex = 1;
            this.cLdap.Text = "Logowanie domenowe (LDAP)";
            this.cLdap.CheckedChanged += new System.EventHandler(this.cLdap_CheckedChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 66);
            this.label37.Name = "label37";
            this.label37.TabIndex = 2;
            this.label37.Text = "Ponowne potwierdzenie tożsamości po (minut, 0 - wyłączone):";
            // 
            // cBlockTime
            // 
            this.cBlockTime.Location = new System.Drawing.Point(370, 63);
            this.cBlockTime.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.cBlockTime.Name = "cBlockTime";
            this.cBlockTime.Size = new System.Drawing.Size(60, 20);
            this.cBlockTime.TabIndex = 3;
            this.cBlockTime.ValueChanged += new System.EventHandler(this.cBlockTime_ValueChanged);
            this.cBlockTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cBlockTime_KeyUp);
            // 
            // btnBlockTimeSave
            // 
            this.btnBlockTimeSave.UseVisualStyleBackColor = true;
            this.btnBlockTimeSave.Enabled = false;
            this.btnBlockTimeSave.Location = new System.Drawing.Point(440, 61);
            this.btnBlockTimeSave.Name = "btnBlockTimeSave";
            this.btnBlockTimeSave.Size = new System.Drawing.Size(80, 25);
            this.btnBlockTimeSave.TabIndex = 4;
            this.btnBlockTimeSave.Text = "Zapisz";
            this.btnBlockTimeSave.Click += new System.EventHandler(this.btnBlockTimeSave_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 86);
            this.label38.Name = "label38";
            this.label38.TabIndex = 5;
            this.label38.Text = "Licznik minut zaczyna się od zalogowania lub ostatniego potwierdzenia.";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 104);
            this.label39.Name = "label39";
            this.label39.TabIndex = 6;
            this.label39.Text = "Potwierdzenia wymagają zmiany w oknie administracyjnym.";
            // 
            // cTagBvms
            // 
            this.cTagBvms.AutoSize = true;
            this.cTagBvms.UseVisualStyleBackColor = true;
            this.cTagBvms.Location = new System.Drawing.Point(10, 132);
            this.cTagBvms.Name = "cTagBvms";
            this.cTagBvms.TabIndex = 7;
            this.cTagBvms.Text = "Przeglądarka tagów nagrań w BVMS";
            this.cTagBvms.CheckedChanged += new System.EventHandler(this.cTagBvms_CheckedChanged);
            // 
            // panelBvms
            // 
            this.panelBvms.Controls.Add(this.label46);
            this.panelBvms.Controls.Add(this.label43);
            this.panelBvms.Controls.Add(this.serverBvms);
            this.panelBvms.Controls.Add(this.label44);
            this.panelBvms.Controls.Add(this.loginBvms);
            this.panelBvms.Controls.Add(this.label45);
            this.panelBvms.Controls.Add(this.hasloBvms);
            this.panelBvms.Controls.Add(this.button24);
            this.panelBvms.Enabled = false;
            this.panelBvms.Location = new System.Drawing.Point(10, 155);
            this.panelBvms.Name = "panelBvms";
            this.panelBvms.Size = new System.Drawing.Size(480, 110);
            this.panelBvms.TabIndex = 8;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(0, 0);
            this.label46.Name = "label46";
            this.label46.TabIndex = 0;
            this.label46.Text = "Klient BVMS, w którym odtwarzane są tagi:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(0, 23);
            this.label43.Name = "label43";
            this.label43.TabIndex = 1;
            this.label43.Text = "Serwer (host:port):";
            // 
            // serverBvms
            // 
            this.serverBvms.Location = new System.Drawing.Point(120, 20);
            this.serverBvms.Name = "serverBvms";
            this.serverBvms.Size = new System.Drawing.Size(200, 20);
            this.serverBvms.TabIndex = 2;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(0, 49);
            this.label44.Name = "label44";
            this.label44.TabIndex = 3;
            this.label44.Text = "Login:";
            // 
            // loginBvms
            // 
            this.loginBvms.Location = new System.Drawing.Point(120, 46);
            this.loginBvms.Name = "loginBvms";
            this.loginBvms.Size = new System.Drawing.Size(200, 20);
            this.loginBvms.TabIndex = 4;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(0, 75);
            this.label45.Name = "label45";
            this.label45.TabIndex = 5;
            this.label45.Text = "Hasło:";
            // 
            // hasloBvms
            // 
            this.hasloBvms.PasswordChar = '*';
            this.hasloBvms.Location = new System.Drawing.Point(120, 72);
            this.hasloBvms.Name = "hasloBvms";
            this.hasloBvms.Size = new System.Drawing.Size(200, 20);
            this.hasloBvms.TabIndex = 6;
            // 
            // button24
            // 
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Location = new System.Drawing.Point(330, 70);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(100, 25);
            this.button24.TabIndex = 7;
            this.button24.Text = "Zapisz";
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 280);
            this.label49.Name = "label49";
            this.label49.TabIndex = 9;
            this.label49.Text = "Wymuszenie restartu programu u zalogowanych użytkowników:";
            // 
            // button29
            // 
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Location = new System.Drawing.Point(10, 298);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(200, 25);
            this.button29.TabIndex = 10;
            this.button29.Text = "Wymuś restart";
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // data_restartu
            // 
            this.data_restartu.AutoSize = true;
            this.data_restartu.Location = new System.Drawing.Point(220, 303);
            this.data_restartu.Name = "data_restartu";
            this.data_restartu.TabIndex = 11;
            this.data_restartu.Text = "";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(10, 333);
            this.label50.Name = "label50";
            this.label50.TabIndex = 12;
            this.label50.Text = "Restart następuje w ciągu minuty u programów włączonych przed tą chwilą.";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 365);
            this.label35.Name = "label35";
            this.label35.TabIndex = 13;
            this.label35.Text = "Plik klucza licencji (klucz.txt):";
            // 
            // button23
            // 
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Location = new System.Drawing.Point(200, 360);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(150, 25);
            this.button23.TabIndex = 14;
            this.button23.Text = "Otwórz plik klucza";
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 393);
            this.label51.Name = "label51";
            this.label51.TabIndex = 15;
            this.label51.Text = "Na Linuksie pliki klucz.txt i config.txt edytuje się ręcznie.";
            // 
            // FormAdmin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1008, 690);
            this.Controls.Add(this.tabs);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Name = "FormAdmin";
            this.Location = new System.Drawing.Point(0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Stat4cctv - Administracja";
            this.Load += new System.EventHandler(this.FormAdmin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cBlockTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.raportGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kolejnoscCoZgloszono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kolejnoscKomuZgloszono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrOperatora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrKamery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tagigrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejestrGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.awariegrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKomentarze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.panelBvms.ResumeLayout(false);
            this.panelBvms.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.pKomuCoZgloszono.ResumeLayout(false);
            this.pKomuCoZgloszono.PerformLayout();
            this.pZakresCzasu.ResumeLayout(false);
            this.pZakresCzasu.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        ///  Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Wyczyść wszystkie używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
