/*
 * Runs the main form's startup: it drops two tabs in user mode, registers every caption and
 * message in German, English, French and Italian with Language, and then applies the language
 * stored in the settings. Each language menu item gets a shared click handler. The handler derives
 * the language from the last character of the item's name, applies it and saves it. The form then
 * binds the unit lists and the point table, opens the device over USB and refreshes all values.
 * The order matters: texts are registered before SetCulture applies them, and the device is
 * initialised before refreshAll runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;

using P34.Properties;

namespace P34
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Load handler of the main form; every step here runs once, before the user can interact
        /// with the form.
        /// </summary>
        private void fMain_Load(object sender, EventArgs e)
        {
            // In user mode the fourth and fifth tabs are hidden, so tcMain must hold at least five
            // pages here or RemoveAt throws.
            if(ModeUser)
            {
                // Removing index 3 twice drops two adjacent pages: after the first call the page
                // that was at index 4 moves down to 3.
                tcMain.TabPages.RemoveAt(3);
                tcMain.TabPages.RemoveAt(3);                
            }

            // Each Add call registers a key followed by four texts, in the order German, English,
            // French, Italian, matching the tsmiLangD/E/F/I menu items; the version label shows
            // the same text in every language.
            Language.Add("tsmiVersionSoftware", "Ver. 1.08", "Ver. 1.08", "Ver. 1.08", "Ver. 1.08");

            Language.Add("cbRefreshOnConnect", "Einstellungen beim Verbinden laden", "Load settings when connected", "Charger les paramètres lors de la connexion", "Carica impostazioni in fase di collegamento");

            // These keys are not control names but message identifiers, looked up when connection
            // state changes are reported.
            Language.Add("Verbunden", "Verbunden mit P34", "Connected to P34", "Connecté à P34", "Collegato con P34 ");
            Language.Add("Getrennt", "Verbindung zu P34 getrennt", "Disconnected from P34", "Connexion à P34 interrompue", "Collegamento con il P34 interrotto");

            // Success and error messages come in OK/Err pairs for each settings operation:
            // reading, reading factory defaults, and sending.
            Language.Add("ParameterGelesenOK", "Einstellungen erfolgreich geladen.", "Settings successfully loaded.", "Réglages correctement chargés.", "Caricamento delle impostazioni riuscito.");
            Language.Add("ParameterGelesenErr", "Beim Lesen der Einstellungen ist ein Fehler aufgetreten.", "An error occurred while reading the settings.", "Une erreur est apparue lors de la lecture des paramètres.", "Si è verificato un errore durante la lettura delle impostazioni.");

            Language.Add("DefaultParameterGelesenOK", "Werkseinstellungen erfolgreich geladen.", "Factory settings successfully loaded.", "Les paramètres d'usine ont été chargés correctement.", "Caricamento delle impostazioni di fabbrica riuscito.");
            Language.Add("DefaultParameterGelesenErr", "Beim Lesen der Werkseinstellungen ist ein Fehler aufgetreten.", "An error occurred while reading the factory settings.", "Une erreur est apparue lors de la lecture des paramètres d'usine.", "Si è verificato un errore durante la lettura delle impostazioni di fabbrica.");

            Language.Add("ParameterGeschriebenOK", "Einstellungen erfolgreich gesendet.", "Settings successfully sent.", "Les paramètres ont été envoyés correctement.", "Invio delle impostazioni riuscito.");
            Language.Add("ParameterGeschriebenErr", "Beim Senden der Einstellungen ist ein Fehler aufgetreten.", "An error occurred while sending the settings.", "Une erreur est apparue lors de l'envoi des paramètres.", "Si è verificato un errore durante l’invio delle impostazioni.");

            // Keys named after controls (tp…, tsmi…, b…) give the caption of the control with that
            // name, so a renamed control also needs its key changed here.
            Language.Add("tpEinstellungen", "Einstellungen", "Settings", "Paramètres", "Impostazioni");
            Language.Add("tpIstwerte", "Messwerte", "Measurements", "Valeur mesurées", "Valore misurato");
            Language.Add("tpLog", "Log", "Log", "Log", "Log");

            Language.Add("tsmiFile", "Datei", "File", "Fichier", "File");
            Language.Add("tsmiFileOpen", "Öffnen ...", "Open ...", "Ouvrir ...", "Apri ...");
            Language.Add("tsmiFileSave", "Speichern unter ...", "Save as ...", "Enregistrer sous ...", "Salva con nome ...");

            Language.Add("tsmiLang", "Sprache", "Language", "Langue", "Lingua");
            Language.Add("tsmiLangD", "Deutsch","German", "Allemand", "Tedesco");
            Language.Add("tsmiLangE", "Englisch","English", "Anglais", "Inglese");
            Language.Add("tsmiLangF", "Französisch","French", "Français", "Francese");
            Language.Add("tsmiLangI", "Italienisch", "Italian", "Italien", "Italiano");
            Language.Add("tsmiQM", "?", "?", "?", "?");
            Language.Add("bReadSettings", "Einstellungen laden", "Load settings", "Charger les paramètres", "Carica impostazioni");
            Language.Add("bSendSettings", "Einstellungen senden", "Send settings", "Envoyer les paramètres", "Invia impostazioni");
            Language.Add("bReadDefaultSettings", "Werkseinstellungen laden", "Load factory settings", "Charger les paramètres d'usine", "Carica impostazioni di fabbrica");


            // Istwerte
            Language.Add("lIstwerteDruckName", "Differenzdruck", "Differential pressure", "Pression différentielle", "Pressione differenziale");
            // Zero-point calibration caption; the four languages differ in length, which the
            // button layout has to allow for.
            Language.Add("bZero", "Nullieren", "Zero-point calib.", "Étalonnage du point zéro", "Correzione dello zero");
            Language.Add("bIstwerteClear", "Diagramm löschen", "Clear graph", "Supprimer le diagramme", "Cancella diagramma");

            // Skalierung
            Language.Add("gbScale", "Skalierung", "Scale", "Mise à échelle", "Scala");
            Language.Add("lUnitD", "Druckeinheit", "Pressure unit", "Unité de pression", "Unità pressione");
            // This overload takes the four texts as an array plus a MinMax value; how the bounds
            // are merged into the caption is decided inside Language.
            Language.Add("lScalDL", new string[] { "Unten", "Bottom", "Bas", "Sotto" }, MinMax.MinMaxScalDOptZero);
            Language.Add("lScalDH", new string[] { "Oben", "Top", "Haut", "Sopra" }, MinMax.MinMaxScalDOptZero);
            // The range in brackets is only caption text; none of the code here limits the value.
            Language.Add("lSpanCorrection", "Korrektur der Spanne [%] (-5 .. +5)", "Span correction [%] (-5 .. +5)", "Correction de la marge [%] (-5 .. +5)", "Correzione span [%] (-5 .. +5)");

            //Radizierung
            Language.Add("cbRad", "Radizierte Ausgabe","Square root output","Sortie extraction de racine carrée","Uscita radice quadrata");
            // The group box caption is cleared and gets no translation key, so nothing is shown in
            // the box's caption.
            gbRad.Text = "";
            Language.Add("gbRadUnit", "Einheit", "Unit", "Unité", "Unità");
            Language.Add("rbRadVS", "Volumenstrom", "Volume flow", "Flux volumique", "Portata volumetrica");
            Language.Add("rbRadMF", "Massenstrom", "Mass flow", "Flux massique", "Portata massica");
            Language.Add("rbRadSG", "Strömungsgeschwindigkeit", "Flow rate", "Vitesse du flux", "Velocità di flusso");
            Language.Add("gbRadScale", "Berechnung", "Calculation", "Calcul", "Calcolo");
            // RadKFactor and rbRadKFactor carry the same texts; the first is a plain text key, the
            // second the radio button caption.
            Language.Add("RadKFactor", "K-Faktor", "K-Factor", "K-Facteur", "Fattore K");
            Language.Add("rbRadKFactor", "K-Faktor", "K-Factor", "K-Facteur", "Fattore K");
            // The text contains a line break and ends with an open "<--> " followed by a space.
            Language.Add("RadScal", "K-Faktor Berechnen:\nZuordnung Differenzdruck <--> ", "K-Factor calcuration:\nCorrelation pressure differential <--> ", "Calculer le K-Facteur:\nAttribution de la pression différentielle <--> ", "Calcolo fattore K:\nattribuzione pressione differenziale <--> ");
            Language.Add("lRadScal", "", "", "", "");
            // Entries with four empty strings supply only a scaleType, so any text these controls
            // display has to come from that argument inside Language.
            Language.Add("lRadScalD", new string[] { "", "", "", "" }, scaleType.D);
            Language.Add("lRadScalRad", new string[] { "", "", "", "" }, scaleType.Rad);
            Language.Add("rbRadList", "Punkt-Kalibrierung", "Point calibration", "Étalonnage du point", "Calibrazione punto");
            // Keys ending in _0 and _1 name the two columns of dgvPTCList: pressure side (D) and
            // root-extracted side (Rad).
            Language.Add("dgvPTCList_0", new string[] { "", "", "", "" }, scaleType.D);
            Language.Add("dgvPTCList_1", new string[] { "", "", "", "" }, scaleType.Rad);
            // Every language writes the same percent range, but each uses its own abbreviation.
            Language.Add("lSMU", "SMU [%] (0 .. 10)", "LFV [%] (0 .. 10)", "GMS [%] (0 .. 10)", "SPI [%] (0 .. 10)");

            //P-/T-Kompensation
            Language.Add("cbPTComp", "P-/T-Kompensation", "P/T compensation", "Compensation P/T", "Compensazione P/T");
            // As with gbRad, the caption is blanked here and no key is registered for it.
            gbPTComp.Text = "";
            Language.Add("lPTCTempSensor", "Externer Temperatursensor", "External temperature sensor", "Capteur de température externe", "Sensore di temperatura esterno");
            Language.Add("rbPTCTemp020", "0 .. 20 mA", "0 .. 20 mA", "0 .. 20 mA", "0 .. 20 mA");
            Language.Add("rbPTCTemp420", "4 .. 20 mA", "4 .. 20 mA", "4 .. 20 mA", "4 .. 20 mA");
            // lPTCTempScalL shares its texts with lPTCTempScalL0; the 0 mA and 4 mA variants match
            // the rbPTCTemp020 and rbPTCTemp420 input ranges.
            Language.Add("lPTCTempScalL", "Temperatur bei 0 mA [°C]", "Temperature at 0 mA [°C]", "Température à 0 mA [°C]", "Temperatura a 0 mA [°C]");
            Language.Add("lPTCTempScalL0", "Temperatur bei 0 mA [°C]", "Temperature at 0 mA [°C]", "Température à 0 mA [°C]", "Temperatura a 0 mA [°C]");
            Language.Add("lPTCTempScalL4", "Temperatur bei 4 mA [°C]", "Temperature at 4 mA [°C]", "Température à 4 mA [°C]", "Temperatura a 4 mA [°C]");
            Language.Add("lPTCTempScalH", "Temperatur bei 20 mA [°C]", "Temperature at 20 mA [°C]", "Température à 20 mA [°C]", "Temperatura a 20 mA [°C]");

            // The standard conditions are given in °C and hPa, and these units appear in every
            // language.
            Language.Add("cbPTCNorm", "Normwert ausgeben", "Standard value output", "Fournir une valeur normée", "Output del valore standard");
            Language.Add("lPTCNormT", "Normtemperatur [°C]", "Temperature at base conditions [°C]", "Température normée [°C]", "Temperatura standard [°C]");
            Language.Add("lPTCNormPAbs", "Normdruck [hPa]", "Pressure at base conditions [hPa]", "Pression normée [hPa]", "Pressione standard [hPa]");



            //Spannungsausgang
            Language.Add("cbUOut", "Spannungsausgang [0/2 .. 10 V]", "Voltage output [0/2 .. 10 V]", "Sortie tension [0/2 .. 10 V]", "Uscita di tensione [0/2 .. 10 V]");
            // The voltage output's group box captions are blanked; the unit choice uses
            // scaleType.RadOut rather than scaleType.Rad for the root-extracted option.
            gbUOut.Text = "";
            gbUOutUnit.Text = "";
            // Radio buttons choosing the output's source unit: pressure (D) or the root-extracted
            // output value (RadOut).
            Language.Add("rbUOutD", new string[] { "", "", "", "" }, scaleType.D);
            Language.Add("rbUOutRad", new string[] { "", "", "", "" }, scaleType.RadOut);
            gbUOut0210.Text = "";
            Language.Add("rbUOut010", "0 .. 10 V", "0 .. 10 V", "0 .. 10 V", "0 .. 10 V");
            Language.Add("rbUOut210", "2 .. 10 V", "2 .. 10 V", "2 .. 10 V", "2 .. 10 V");


            //Stromausgang
            Language.Add("cbIOut", "Stromausgang [0/4 .. 20 mA]", "Current output [0/4 .. 20 mA]", "Sortie courant [0/4 .. 20 mA]", "Uscita di corrente [0/4 .. 20 mA]");
            // The current output follows the same layout as the voltage output, and adds the
            // external temperature sensor as a third source.
            gbIOut.Text = "";
            gbIOutUnit.Text = "";
            Language.Add("rbIOutD", new string[] { "", "", "", "" }, scaleType.D);
            Language.Add("rbIOutRad", new string[] { "", "", "", "" }, scaleType.RadOut);
            Language.Add("rbIOutPTCTempSensor", "Externer Temperatursensor", "External temperature sensor", "Capteur de température externe", "Sensore di temperatura esterne");
            gbIOut0420.Text = "";
            Language.Add("rbIOut020", "0 .. 20 mA", "0 .. 20 mA", "0 .. 20 mA", "0 .. 20 mA");
            Language.Add("rbIOut420", "4 .. 20 mA", "4 .. 20 mA", "4 .. 20 mA", "4 .. 20 mA");


            //Weitere Einstellungen
            Language.Add("gbOther", "weitere Einstellungen", "Further settings", "Autres paramètres", "Ulteriori impostazioni");           
            // The filter time range is given in milliseconds.
            Language.Add("lFilter", "Filter [ms] (25 .. 60000)", "Filter [ms] (25 .. 60000)", "Filtre [ms] (25 .. 60000)", "Filtro [ms] (25 .. 60000)");
            // Only the French text contains an embedded "\n", which splits its caption over two
            // lines.
            Language.Add("cbAutoNull", "Autom. Nullierung [min] (1 .. 2999)", "zero-point calib. [min] (1 .. 2999)", "Étalonnage du point zéro \nautomatique [min] (1 .. 2999)", "Correz. autom. zero [min] (1 .. 2999)");

            //Relay


            Language.Add("cbRelay1","Relais 1", "Relay 1", "Relais 1", "Relè 1");
            Language.Add("Relay1_R", "Relais 1", "Relay 1", "Relais 1", "Relè 1");
            Language.Add("Relay1_L", "LED R1", "LED R1", "LED R1", "LED R1");
            gbRelay1.Text = "";
            Language.Add("lRelay1Unit", "Einheit", "Unit", "Unité", "Unità");
            Language.Add("rbRelay1UnitD", new string[] { "", "", "", "" }, scaleType.D);
            Language.Add("rbRelay1UnitRad", new string[] { "", "", "", "" }, scaleType.RadOut);
            Language.Add("lRelay1SwitchDir", "Schaltrichtung", "Switching direction", "Direction de commutation", "Direzione di commutazione");
            Language.Add("rbRelay1DirAsc", "Steigend", "Ascending", "Ascendant", "Crescente");
            Language.Add("rbRelay1DirDesc", "Fallend", "Descending", "Descendant", "Decrescente");
            // Switching value and hysteresis pass both a relay-specific scaleType and MinMax, so
            // their captions can reflect the unit and range chosen for that relay.
            Language.Add("lRelay1Value", new string[] { "Schaltwert", "Switching value", "Valeur de commutation", "Valore di commutazione" }, scaleType.Relay1, MinMax.MinMaxScalRelay1);
            Language.Add("lRelay1Hyster", new string[] { "Hysterese", "Hysteresis", "Hystérésis", "Isteresi" }, scaleType.Relay1, MinMax.MinMaxScalHRelay1);
            Language.Add("lRelay1SwitchOn", "Einschaltverzögerung [ms] (0 .. 30000)", "Switch-on delay [ms] (0 .. 30000)", "Temporisation de connexion [ms] (0 .. 30000)", "Ritardo di accensione [ms] (0 .. 30000)");
            Language.Add("lRelay1SwitchOff", "Ausschaltverzögerung [ms] (0 .. 30000)", "Switch-off delay [ms] (0 .. 30000)", "Temporisation de déconnexion [ms] (0 .. 30000)", "Ritardo di spegnimento [ms] (0 .. 30000)");
            Language.Add("cbRelay1FilterOn", "Gefilterter Wert", "Filtered Value", "Valeur filtrée", "Valore filtrato");

            // Same set as Relay 1, but bound to scaleType.Relay2 and the Relay2 MinMax values.
            Language.Add("cbRelay2", "Relais 2", "Relay 2", "Relais 2", "Relè 2");
            Language.Add("Relay2_R", "Relais 2", "Relay 2", "Relais 2", "Relè 2");
            Language.Add("Relay2_L", "LED R2", "LED R2", "LED R2", "LED R2");
            gbRelay2.Text = "";
            Language.Add("lRelay2Unit", "Einheit", "Unit", "Unité", "Unità");
            Language.Add("rbRelay2UnitD", new string[] { "", "", "", "" }, scaleType.D);
            Language.Add("rbRelay2UnitRad", new string[] { "", "", "", "" }, scaleType.RadOut);
            Language.Add("lRelay2SwitchDir", "Schaltrichtung", "Switching direction", "Direction de commutation", "Direzione di commutazione");
            Language.Add("rbRelay2DirAsc", "Steigend", "Ascending", "Ascendant", "Crescente");
            Language.Add("rbRelay2DirDesc", "Fallend", "Descending", "Descendant", "Decrescente");
            Language.Add("lRelay2Value", new string[] { "Schaltwert", "Switching value", "Valeur de commutation", "Valore di commutazione" }, scaleType.Relay2, MinMax.MinMaxScalRelay2);
            Language.Add("lRelay2Hyster", new string[] { "Hysterese", "Hysteresis", "Hystérésis", "Isteresi" }, scaleType.Relay2, MinMax.MinMaxScalHRelay2);
            Language.Add("lRelay2SwitchOn", "Einschaltverzögerung [ms] (0 .. 30000)", "Switch-on delay [ms] (0 .. 30000)", "Temporisation de connexion [ms] (0 .. 30000)", "Ritardo di accensione [ms] (0 .. 30000)");
            Language.Add("lRelay2SwitchOff", "Ausschaltverzögerung [ms] (0 .. 30000)", "Switch-off delay [ms] (0 .. 30000)", "Temporisation de déconnexion [ms] (0 .. 30000)", "Ritardo di spegnimento [ms] (0 .. 30000)");
            // Relay 2 writes "Filtered value" in lower case, while Relay 1 writes "Filtered
            // Value".
            Language.Add("cbRelay2FilterOn", "Gefilterter Wert", "Filtered value", "Valeur filtrée", "Valore filtrato");

            // Istwerte P-/T-Kompensation
            Language.Add("gbIstPTComp", "P-/T-Kompensation", "P/T compensation", "Compensation P/T", "Compensazione P/T" );
            Language.Add("lIstwerteRadName", "", "", "", "");
            // "Druck" carries scaleType.D next to its texts, while the three flow names below are
            // plain texts used as names for the root-extracted quantity.
            Language.Add("Druck", new string[] { "Druck", "Pressure", "Pression", "Pressione" }, scaleType.D);
            Language.Add("Volumenstrom", "Volumenstrom", "Volume flow", "Flux volumique", "Portata volumetrica");
            Language.Add("Massenstrom", "Massenstrom", "Mass flow", "Flux massique", "Portata massica");
            // The key is spelled with a double "ss" while the German text is not, and any lookup
            // has to use the key exactly as written here.
            Language.Add("Strömungssgeschwindigkeit", "Strömungsgeschwindigkeit", "Flow velocity", "Vitesse du flux", "Velocità di flusso ");
            Language.Add("EinheitDruck", new string[] { "", "", "", "" }, scaleType.D);
            Language.Add("EinheitRad", new string[] { "", "", "", "" }, scaleType.Rad);
            // NameRad starts empty and is filled with the volume-flow texts further down, before
            // the unit list is bound.
            Language.Add("NameRad", "", "", "", "");


            // Log
            Language.Add("cbLogActive", "Log aktiv","Log active","Log activé","Log attiva ");
            // The log interval caption is in seconds, while the relay delays above are in
            // milliseconds.
            Language.Add("lLogTime", "Messhäufigkeit [s]:", "Measure every [s]:", "Fréquence de mesure [s]:", "Frequenza di misura [s]:");
            Language.Add("bLogClear", "Löschen", "Clear", "Supprimer", "Cancellare");
            Language.Add("bLogSave", "Speichern unter ...", "Save as ...", "Enregistrer sous ...", "Salva con nome ...");

            // The language stored in settings must exactly match a LangType member name
            // (Enum.Parse is case-sensitive here), otherwise an ArgumentException ends the load;
            // this call comes after all Add calls so the registered texts can be applied.
            SetCulture((LangType)Enum.Parse(typeof(LangType), Settings.Default.Lang));

            // The foreach casts each drop-down item, so every item in tsmiLang must be a
            // ToolStripMenuItem; a separator would throw an InvalidCastException.
            foreach(ToolStripMenuItem t in tsmiLang.DropDownItems)
            {
                // Only the item whose name is "tsmiLang" plus the current language starts checked,
                // e.g. "tsmiLangE" when CurrentLang is E.
                if (t.Name == "tsmiLang" + Language.CurrentLang.ToString()) t.Checked = true;

                // One handler is added to each item; it reads the item from the sender rather than
                // from the loop variable, so the same code serves every language.
                t.Click += new EventHandler((object clicker, EventArgs args) =>
                {
                    string s = "";
                    // All items are unchecked first, so that exactly the clicked item remains
                    // checked afterwards.
                    foreach(ToolStripMenuItem k in tsmiLang.DropDownItems)
                    {
                        k.Checked = false;
                    }

                    // Removing all but the last character leaves only the language letter, e.g.
                    // "tsmiLangF" becomes "F", so LangType member names must equal these final
                    // letters.
                    s = ((ToolStripMenuItem)clicker).Name.Remove(0, ((ToolStripMenuItem)clicker).Name.Length - 1);
                    Settings.Default.Lang = s;
                    ((ToolStripMenuItem)clicker).Checked = true;
                    SetCulture((LangType)Enum.Parse(typeof(LangType), s));

                    // Saving persists the choice, so the next start reads it back at the
                    // SetCulture call above.
                    Settings.Default.Save();
                });

            }

            // The pressure unit list is bound after SetCulture has set the current language.
            cbUnitD.DataSource = Language.namesUnitD;
            // The root-extracted quantity defaults to volume flow, which matches binding cbUnitRad
            // to the volume-flow unit names on the next line.
            Language.Edit("NameRad", Language.GetTextArray("Volumenstrom"));
            cbUnitRad.DataSource = Language.namesUnitVS;
            // The point-calibration grid shows PTCList directly, and its column captions are the
            // dgvPTCList_0 and _1 keys registered above.
            dgvPTCList.DataSource = PTCList;

            // The device is initialised for USB before refreshAll, since refreshing reads from it.
            Device.Init(ConnectionType.USB);
            refreshAll();
        }
    }
}
