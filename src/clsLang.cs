using System;
using System.Collections.Generic;
using System.Linq;

namespace P34
{
    /// <summary>
    /// Klasse muss exakt den Def.-Dateien entsprechen
    /// </summary>
    public class clsLangDef
    {
        /// <summary>
        /// Name,
        /// muss in Reihenfolge wie in cVarNameRow sein
        /// </summary>
        public string Name;

        /// <summary>
        /// Array Text,
        /// muss in Reihenfolge wie in LangType sein
        /// </summary>
        public string[] Text;

        /// <summary>
        /// Einheit der Variable
        /// </summary>
        public scaleType Unit;

        /// <summary>
        /// MinMax Scaling of Value
        /// </summary>
        public MinMax ShowMinMax;
    }

    /// <summary>
    /// Klasse für Sprachtext, folgende Eigenschaften und Methoden gehören
    /// Add: Eintrag mit Name und Texten aller Sprachen hinzufügen
    /// Edit: Texte aller Sprachen neu setzen
    /// GetText: holt Text der gewünschten Sprache ab, wenn der Name fehlt, kommt ein Leerstring
    /// GetTextArray: holt ganze Sprachfelder ab
    /// </summary>
    public class clsLang
    {
        /// <summary>
        /// Haupttabelle mit Namen und Texten aller Sprachen (ohne Einheiten, ohne Hilfewerte Min/Max
        /// aber auch ToolTips mit Hilfswerten wie Min/Max gehören hier nicht rein
        /// ist nämlich auch schwierig für die Def.-Dateien
        /// </summary>
        public List<clsLangDef> Lang = new List<clsLangDef>();

        /// <summary>
        /// Aktuelle Sprache, mit D = am Anfang
        /// </summary>
        public LangType CurrentLang = LangType.D;

        /// <summary>
        /// Einheit von D
        /// </summary>
        public int UnitD = 0;

        /// <summary>
        /// UnitD indexes this list and UmrechnungsfaktorenD together, so both must keep the same
        /// length and order.
        /// </summary>
        public string[] namesUnitD =
    {
        "Pa",
        "hPa",
        "kPa",
        "mbar",
        "mmH2O",
        "mmHg",
        "Psi",
        "inH2O",
        "inHg"
    };

        /// <summary>
        /// Umrechnungsfaktoren D wie in namesUnitD, hintereinander
        /// </summary>
        private double[] UmrechnungsfaktorenD = new double[9] { 1, 0.01, 0.001, 0.01, 0.101972, 0.00750062, 0.00014504, 0.00401463, 0.0002953 };

        public string[] namesUnitVS =
    {
        "m³/h",
        "m³/s",
        "m³/min",
        "cfm",
        "cfh"
    };

        public string[] namesUnitMF =
    {
        "kg/h",
        "kg/s",
        "kg/min",
        "lbs/s",
        "lbs/min",
        "lbs/h"
    };

        public string[] namesUnitSG =
    {
        "m/s",
        "mph",
        "fps",
        "fpm",
        "km/h"
    };

        /// <summary>
        /// Einheit von Rad
        /// </summary>
        public int UnitRad = 0;

        /// <summary>
        /// Bereich von D ab 0 statt symmetrisch
        /// </summary>
        public bool UnitDOptZero = false;

        /// <summary>
        /// Range von D, die max Range
        /// </summary>
        public float RangeD = float.NaN;

        /// <summary>
        /// Normeinheiten für Rad
        /// </summary>
        public bool NormRad = false;

        /// <summary>
        /// UnitRad indexes this list and namesUnitRadNorm together, so both must keep the same 16
        /// entries in the same order. Only the volume and speed entries differ between the two;
        /// mass flow units are the same in both.
        /// </summary>
        public string[] namesUnitRad =
    {
        "m³/h",
        "m³/s",
        "m³/min",
        "cfm",
        "cfh",
        "kg/h",
        "kg/s",
        "kg/min",
        "lbs/s",
        "lbs/min",
        "lbs/h",
        "m/s",
        "mph",
        "fps",
        "fpm",
        "km/h"
    };

        /// <summary>
        /// Same order as namesUnitRad; NormRad or NormRadOut picks this list instead.
        /// </summary>
        public string[] namesUnitRadNorm =
    {
        "Norm-m³/h",
        "Norm-m³/s",
        "Norm-m³/min",
        "Norm-cfm",
        "Norm-cfh",
        "kg/h",
        "kg/s",
        "kg/min",
        "lbs/s",
        "lbs/min",
        "lbs/h",
        "Norm-m/s",
        "Norm-mph",
        "Norm-fps",
        "Norm-fpm",
        "Norm-km/h"
    };

        /// <summary>
        /// Range von Rad, min und max
        /// </summary>
        public float RangeRadMin = float.NaN;
        /// <summary>
        /// NaN means the range is not known yet; GetScaleMinMax leaves the range out of a relay
        /// label until both values are set.
        /// </summary>
        public float RangeRadMax = float.NaN;

        /// <summary>
        /// Normeinheiten für RadOut und Relais
        /// </summary>
        public bool NormRadOut = false;

        /// <summary>
        /// Scaling von Relay1, voreingestellt auf Druck
        /// </summary>
        public bool Relay1UnitIsRad = false;

        /// <summary>
        /// Scaling von Relay2, voreingestellt auf Druck
        /// </summary>
        public bool Relay2UnitIsRad = false;

        /// <summary>
        /// Füge einen Eintrag hinzu. Sieht etwas umständlich aus, weil nur die Parameter benötigt sind, die angegeben werden sollen
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Text"></param>
        /// <param name="Unit"></param>
        /// <param name="ShowMinMax"></param>
        public void Add(string Name, string[] Text, scaleType Unit, MinMax ShowMinMax)
        {
            // No duplicate check is made. GetText and GetTextArray return the first entry with a
            // name, while Edit changes every one. The caller's array itself is stored, not a copy.
            clsLangDef M_Lang = new clsLangDef();
            M_Lang.Name = Name;
            M_Lang.Text = Text;
            M_Lang.Unit = Unit;
            M_Lang.ShowMinMax = ShowMinMax;
            Lang.Add(M_Lang);
        }

        /// <summary>
        /// Make an entry
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Text"></param>
        /// <param name="Unit"></param>
        public void Add(string Name, string[] Text, scaleType Unit)
        {
            Add(Name, Text, Unit, MinMax.None);
        }

        /// <summary>
        /// Make an entry
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Text"></param>
        /// <param name="ShowMinMax"></param>
        public void Add(string Name, string[] Text, MinMax ShowMinMax)
        {
            Add(Name, Text, scaleType.None, ShowMinMax);
        }

        /// <summary>
        /// Make an entry
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Text"></param>
        public void Add(string Name, params string[] Text)
        {
            Add(Name, Text, scaleType.None, MinMax.None);
        }

        /// <summary>
        /// Edit a string in every lang, nur der Text wird ersetzt, Unit und ShowMinMax bleiben
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Text"></param>
        public void Edit(string Name, string[] Text)
        {
            // Every entry with this name is changed. An unknown name changes nothing and raises no
            // error.
            for (int i = 0; i < Lang.Count; i++)
            {
                if (Lang[i].Name.Equals(Name))
                {
                    // A copy is stored, so later changes to the caller's array do not reach the
                    // table.
                    Lang[i].Text = (string[])Text.Clone();
                }
            }
        }

        /// <summary>
        /// Give Text in the current lang
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public string GetText(string Name)
        {
            // An empty name returns "" without searching.
            if (Name == "") return "";
            foreach (clsLangDef M_Lang in Lang)
            {
                // The numeric value of CurrentLang picks the text, so Text needs one element per
                // LangType in enum value order. The result may look like "Offset [kPa] (-1.2 ..
                // 1.2)": the text, the unit and the range.
                if (M_Lang.Name == Name) return M_Lang.Text[Convert.ToInt32(CurrentLang)] + GetScaleUnitName(M_Lang.Unit, true) + GetScaleMinMax(M_Lang.ShowMinMax);
            }
            return "";
        }

        /// <summary>
        /// Give Text Array
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public string[] GetTextArray(string Name)
        {
            // For an empty or unknown name, an array of nulls with one slot per LangType is
            // returned.
            if (Name == "") return new string[Enum.GetNames(typeof(LangType)).Length];
            foreach (clsLangDef M_Lang in Lang)
            {
                // The stored array itself is returned, so changes by the caller alter the table.
                if (M_Lang.Name == Name) return M_Lang.Text;
            }
            return new string[Enum.GetNames(typeof(LangType)).Length];
        }

        /// <summary>
        /// Einheit je nach Wert
        /// </summary>
        /// <param name="ST"></param>
        /// <param name="InBracket"></param>
        /// <returns></returns>
        public string GetScaleUnitName(scaleType ST, bool InBracket)
        {
            string M_Str = "";
            // scaleType.None and any other value give "", so nothing is appended.
            switch (ST)
            {
                case scaleType.D:
                    M_Str = namesUnitD[UnitD];
                    break;
                case scaleType.Rad:
                    M_Str = NormRad ? namesUnitRadNorm[UnitRad] : namesUnitRad[UnitRad];
                    break;
                case scaleType.RadOut:
                    M_Str = NormRadOut ? namesUnitRadNorm[UnitRad] : namesUnitRad[UnitRad];
                    break;
                case scaleType.Relay1:
                    // Relay units follow NormRadOut, not NormRad. Without Relay1UnitIsRad the
                    // pressure unit is used.
                    M_Str = Relay1UnitIsRad ? NormRadOut ? namesUnitRadNorm[UnitRad] : namesUnitRad[UnitRad] : namesUnitD[UnitD];
                    break;
                case scaleType.Relay2:
                    M_Str = Relay2UnitIsRad ? NormRadOut ? namesUnitRadNorm[UnitRad] : namesUnitRad[UnitRad] : namesUnitD[UnitD];
                    break;
            }
            if (M_Str != "")
            {
                // Gives " [kPa]" in brackets or " kPa" without. An empty name stays "" with no
                // leading space.
                if (InBracket) M_Str = "[" + M_Str + "]";
                M_Str = " " + M_Str;
            }

            return M_Str;
        }

        /// <summary>
        /// MinMax je nach Setting
        /// </summary>
        /// <param name="MM"></param>
        /// <returns></returns>
        public string GetScaleMinMax(MinMax MM)
        {
            string M_Str = "";

            switch (MM)
            {
                case MinMax.None:
                    M_Str = "";
                    break;
                case MinMax.MinMaxScalD:
                    // The range is skipped while RangeD is still NaN. RangeD is in Pa, the unit
                    // with factor 1. The shown span is 20 % wider on each side: RangeD 1000 in
                    // kPa (factor 0.001) gives about -1.2 .. 1.2.
                    if (!float.IsNaN(RangeD)) M_Str = (-1.2 * RangeD * ScaleD).ToString() + " .. " + (1.2 * RangeD * ScaleD).ToString();
                    break;
                case MinMax.MinMaxScalDOptZero:
                    if (!float.IsNaN(RangeD))
                    {
                        // With UnitDOptZero the lower limit is 0 instead of the negative limit.
                        if (UnitDOptZero) M_Str = "0 .. " + (1.2 * RangeD * ScaleD).ToString();
                        else M_Str = (-1.2 * RangeD * ScaleD).ToString() + " .. " + (1.2 * RangeD * ScaleD).ToString();
                    }
                    break;
                case MinMax.MinMaxScalRelay1:
                    if (Relay1UnitIsRad)
                    {
                        // Flow ranges are shown as stored, without the 20 % margin or unit
                        // conversion.
                        if (!float.IsNaN(RangeRadMin) && !float.IsNaN(RangeRadMax)) M_Str = RangeRadMin.ToString() + " .. " + RangeRadMax.ToString();
                    }
                    else
                    {
                        if (!float.IsNaN(RangeD)) M_Str = (-1.2 * RangeD * ScaleD).ToString() + " .. " + (1.2 * RangeD * ScaleD).ToString();
                    }
                    break;
                // The H variants start at 0 for pressure, with no negative limit; the flow case is
                // the same as the non-H variant.
                case MinMax.MinMaxScalHRelay1:
                    if (Relay1UnitIsRad)
                    {
                        if (!float.IsNaN(RangeRadMin) && !float.IsNaN(RangeRadMax)) M_Str = RangeRadMin.ToString() + " .. " + RangeRadMax.ToString();
                    }
                    else
                    {
                        if (!float.IsNaN(RangeD)) M_Str = "0 .. " + (1.2 * RangeD * ScaleD).ToString();
                    }
                    break;
                case MinMax.MinMaxScalRelay2:
                    if (Relay2UnitIsRad)
                    {
                        if (!float.IsNaN(RangeRadMin) && !float.IsNaN(RangeRadMax)) M_Str = RangeRadMin.ToString() + " .. " + RangeRadMax.ToString();
                    }
                    else
                    {
                        if (!float.IsNaN(RangeD)) M_Str = (-1.2 * RangeD * ScaleD).ToString() + " .. " + (1.2 * RangeD * ScaleD).ToString();
                    }
                    break;
                case MinMax.MinMaxScalHRelay2:
                    if (Relay2UnitIsRad)
                    {
                        if (!float.IsNaN(RangeRadMin) && !float.IsNaN(RangeRadMax)) M_Str = RangeRadMin.ToString() + " .. " + RangeRadMax.ToString();
                    }
                    else
                    {
                        if (!float.IsNaN(RangeD)) M_Str = "0 .. " + (1.2 * RangeD * ScaleD).ToString();
                    }
                    break;
            }

            if (M_Str != "")
            {
                // A non-empty range is wrapped as " (..)" so it can follow the unit directly.
                M_Str = " (" + M_Str + ")";
            }
            return M_Str;
        }

        /// <summary>
        /// Factor from Pa to the unit selected by UnitD. For example, UnitD 3 (mbar) gives 0.01, so
        /// 500 Pa shows as 5.
        /// </summary>
        public double ScaleD
        {
            get { return UmrechnungsfaktorenD[UnitD]; }
        }
    }
}
