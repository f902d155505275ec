/*
 * Writes a list of measurements and their device information to a semicolon-separated CSV file,
 * one measurement per column, and reads such files back into MeasumentData objects. MeasExport
 * writes a fixed row layout: device rows, Wirkfunktion rows padded to at least three,
 * per-measurement result rows, a 512-row spectrum block and five 480-row time profile blocks.
 * ReadDemo and ReadRef walk the same layout by counting rows from the date row and from the
 * spectrum heading, so writer and readers must change together. DemoMeasImport reads the fixed
 * file DemoData.csv through ReadDemo, RefMeasImport reads user-picked files through ReadRef, and
 * GetPadInfos builds device information from DemoData.csv; both readers overwrite the wavelength
 * array of the PadInfos they are given. Failures are reported through s_error, which s_ERROR hands
 * out once and then clears.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using System.Globalization;
using System.Collections.Generic;
using UVpadViewer2DEMO.PupUpForms;
using UVpadViewer2DEMO.LanguageR;
using System.Security.AccessControl;

namespace UVpadViewer2DEMO
{
    /// <summary>
    /// Keeps no state besides the last error text, so one instance can run several exports and
    /// imports in a row; every file dialog, message box and selection dialog it opens is shown with
    /// ShowDialog or MessageBox.Show and blocks until closed.
    /// </summary>
    class SaveOndLoad
    {
        /// <summary>
        /// Last error text left by a failing export or import; it stays until it is read through
        /// s_ERROR or replaced by the next failure.
        /// </summary>
        string s_error = string.Empty;

        /// <summary>
        /// Reading hands back the stored text and empties it, so a second read returns an empty
        /// string; a caller should read it once, right after a call that returned false or null.
        /// </summary>
        public string s_ERROR
        {
            get { string s_retString = s_error; s_error = string.Empty; return s_retString; }
        }

        /// <summary>
        /// Asks for a target file and writes every measurement side by side in the layout the
        /// readers parse back. Returns true after a complete write and also when the dialog is
        /// cancelled; returns false with s_error set when the file cannot be opened for writing or
        /// an IOException occurs while writing. It sets s_abstandshalter and b_newHeader on every
        /// measurement before writing, and the later blocks depend on those values.
        /// </summary>
        public bool MeasExport(List<MeasumentData> s_measurments, PadInfos pi)
        {
            bool b_ValueReturn = false;

            SaveFileDialog saveFileDial = new SaveFileDialog();

            //nur bei einer Messung die Messzeit für den filenamen voreintragen
            if (s_measurments.Count <= 1)
            {
                // With a single measurement the suggested name is its timestamp as digits (year,
                // month, day, underscore, hour, minute, second); with several, the dialog starts
                // with no name.
                saveFileDial.FileName = s_measurments[0].dt_TimeStamp.ToString("yyyyMMdd_HHmmss");
            }

            saveFileDial.Filter = "csv files (*.csv)|*.csv";
            saveFileDial.FilterIndex = 2;
            saveFileDial.RestoreDirectory = true;

            if (saveFileDial.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Opening and closing the chosen file checks that it can be written before any
                    // content is produced; File.OpenWrite creates the file if it does not exist. A
                    // failure here returns false with e_NoExport.
                    File.OpenWrite(saveFileDial.FileName).Close();
                }
                catch
                {
                   s_error = AnnoText.e_NoExport;
                    return false;
                }

                // Declared outside the try so the finally block can close it however writing ends.
                StreamWriter streamWrite = null;
                try
                {
                    //neuen Filestream öffnen
                    streamWrite = new StreamWriter(new FileStream(saveFileDial.FileName, FileMode.Create), Encoding.Default);

                    int i_Sprache = 0;

                    if (SGlobals.ausgewaehlteSprache == "DE") { i_Sprache = 1; } //0=en, 1=de...

                    // Row labels come from one '$'-separated resource string with its line breaks
                    // removed; columnArray walks through them in row order, so adding or removing
                    // a row means changing the resource and this sequence together. The
                    // Wirkfunktion label and the range block label are the ones reused on several
                    // rows without advancing.
                    string[] s_column = CSVText.s_RowHederAll.Replace("\r\n", "").Split('$');

                    // The first measurement uses column 0 as its axis column, so it never starts a
                    // new group.
                    s_measurments[0].s_abstandshalter = ";";
                    s_measurments[0].b_newHeader = false;


                    if (s_measurments.Count > 1)
                    {
                        // A measurement whose sampling interval differs from the one before starts
                        // a new group: its separator is ';;', leaving an empty cell in the header
                        // rows, and b_newHeader makes the spectrum and time blocks write an extra
                        // axis column before it. Example: intervals 1, 1, 0.5 give ';', ';', ';;',
                        // so the third measurement sits one column further right with its own time
                        // axis.
                        for (int n = 1; n < s_measurments.Count; n++)
                        {
                            if (s_measurments[n].zeitverlauf_intervall != s_measurments[(n - 1)].zeitverlauf_intervall)
                            {
                                s_measurments[n].s_abstandshalter = ";;";
                                s_measurments[n].b_newHeader = true;
                            }
                            else
                            {
                                s_measurments[n].s_abstandshalter = ";";
                                s_measurments[n].b_newHeader = false;
                            }
                        }
                    }

                    int columnArray = 0;

                    // Row 0 holds the device name and first label in cell 0, then each
                    // measurement's serial number prefixed with an apostrophe; the readers count
                    // the non-empty cells of this row to find the measurements and strip the
                    // apostrophe from the serial.
                    streamWrite.Write(pi.geraeteName + " " + s_column[columnArray++]); //PADINFO: Geraetename

                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + "'" + pi.uvpad_Serienummer); }

                    streamWrite.Write(Environment.NewLine);

                    // Row 1 puts label, apostrophe, device name and a colon into cell 0, then the
                    // firmware version into each measurement column.
                    streamWrite.Write(s_column[columnArray++] + "'" + pi.geraeteName + ":");//PADINFO: Geraeteversion
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + "'" + pi.geraeteFWVersion); }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); //PADINFO: Viewer-Version
                    string s_CSVBuildVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + " " + s_CSVBuildVersion.Remove(s_CSVBuildVersion.LastIndexOf('.'))); }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]);// PADINFO: SpectroKalibDate
                    foreach (MeasumentData messung in s_measurments)
                    {
                        // i_Sprache selects which language variant of the calibration dates is
                        // written. It is 1 only for German and 0 for every other language.
                        if (i_Sprache == 1)
                        { streamWrite.Write(messung.s_abstandshalter + pi.uvpad_kali_am_de); } //n DE
                        else
                        { streamWrite.Write(messung.s_abstandshalter + pi.uvpad_kali_am_en); } //n EN
                    }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]);// PADINFO: SpectroKalibTillDate
                    foreach (MeasumentData messung in s_measurments)
                    {
                        if (i_Sprache == 1)
                        { streamWrite.Write(messung.s_abstandshalter + pi.uvpad_kali_bis_de); } //n DE
                        else
                        { streamWrite.Write(messung.s_abstandshalter + pi.uvpad_kali_bis_en); } //n EN
                    }

                    streamWrite.Write(Environment.NewLine);


                    // The Wirkfunktion label first stands alone on its row; the loop then writes
                    // one row per function present, each labelled with the same label text plus
                    // the index and ']:'.
                    streamWrite.Write(s_column[columnArray++] + Environment.NewLine);// PADINFO: Wirkfunktion[x]

                    int wirkCount = 0;
                    for (int n = 0; n < pi.anzahlVorhandeneWirkfunktionen; n++)
                    {
                        streamWrite.Write(s_column[columnArray] + n.ToString() + "]:"); //PADINFO: Wirkfunktion[x]
                        foreach (MeasumentData messung in s_measurments)
                        {
                            // Every measurement column gets the same function text, taken from the
                            // device information and not from the measurement.
                            streamWrite.Write(messung.s_abstandshalter + pi.wirkfunktionALLE[wirkCount]);
                        }
                        streamWrite.Write(Environment.NewLine);
                        wirkCount++;
                    }
                    // Fewer than three functions are padded with empty rows, so the block is at
                    // least three rows tall and the rows below keep their positions; e.g. one
                    // function adds two empty rows. With more than three functions every later row
                    // moves down by the extra count.
                    if (wirkCount < 3)
                    {   //auffuellen...
                        for (; wirkCount < 3; wirkCount++)
                        {
                            streamWrite.Write(Environment.NewLine);
                        }
                    }

                    // A blank row follows, and columnArray then steps past the Wirkfunktion label
                    // that the loop reused without advancing.
                    streamWrite.Write(Environment.NewLine);
                    columnArray++;

                    // The date is the German short date for DE and the invariant short date
                    // otherwise, which contains '/'; the readers choose the parsing culture by
                    // looking for that character.
                    streamWrite.Write(s_column[columnArray++]); //// Messinfos Messdatum: Datumsformat für CSV extra einstellen
                    foreach (MeasumentData messung in s_measurments)
                    {
                        if (i_Sprache == 1)
                        { streamWrite.Write(messung.s_abstandshalter + messung.dt_TimeStamp.ToString("d", CultureInfo.GetCultureInfo("DE"))); } //0=en, 1=de... n DE
                        else
                        { streamWrite.Write(messung.s_abstandshalter + messung.dt_TimeStamp.ToString("d", CultureInfo.InvariantCulture)); } //n EN
                    }

                    streamWrite.Write(Environment.NewLine);

                    // The time uses the current culture's long time pattern regardless of the
                    // language flag.
                    streamWrite.Write(s_column[columnArray++]); // Messinfos Messzeit
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.dt_TimeStamp.ToString("T")); }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); // Messinfos Kommentar
                    // Carriage returns are removed and line feeds become '| ', keeping a
                    // multi-line comment in one cell; the readers turn '| ' back into line feeds,
                    // so CR LF pairs come back as a lone LF.
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.s_kommentarINmessung.Replace("\r", "").Replace("\n", "| ")); }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); // Messinfos aktuelle Wirkfunktion
                    // Here only CR LF pairs become '| ', and the readers store the text with the
                    // '| ' left in place.
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.wirkfunktionInMessung.Replace("\r\n", "| ")); }

                    // Two line breaks end the row and leave one blank row, which the readers step
                    // over before the unit row.
                    streamWrite.Write(Environment.NewLine + Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); // Messergebnis Einheit Bestrahlungsstaerke
                    // The superscript two becomes a plain '2' in the file; the readers turn every
                    // '2' of a unit cell back into '²'.
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.s_MeasUnitIrradiance.Replace("²", "2")); }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); //Maximale Bestrahlungsstaerke
                    // Numbers are written with ToString() in the current culture, so the decimal
                    // separator can be a comma; the readers replace ',' with '.' before parsing
                    // with the invariant culture.
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.d_values_MaxBes_Total.ToString()); }

                    streamWrite.Write(Environment.NewLine);

                    // Texts of the four ranges, used as labels of the E and D rows and inside the
                    // headings of the four range profile blocks, where the readers look for VIS,
                    // UVA or UVB.
                    string[] uVbereich = new string[4];
                    uVbereich[0] = pi.UVbereich_E1_GUI_Text;
                    uVbereich[1] = pi.UVbereich_E2_GUI_Text;
                    uVbereich[2] = pi.UVbereich_E3_GUI_Text;
                    uVbereich[3] = pi.UVbereich_E4_GUI_Text;

                    for (int n = 0; n < 4; n++)// ($E1, $E2, $E3, $E4)
                    {
                        // Indices 0 to 3 of d_values_MaxBes_MaxDosis hold the four irradiance
                        // values; indices 4 to 7 hold the dose values written further down.
                        streamWrite.Write("E(" + uVbereich[n] + "):"); //range range .Min+nm - Max nm
                        foreach (MeasumentData messung in s_measurments)
                        { streamWrite.Write(messung.s_abstandshalter + messung.d_values_MaxBes_MaxDosis[n].ToString()); }
                        streamWrite.Write(Environment.NewLine);
                    }
                    //custom E and D
                    streamWrite.Write("E(" + s_measurments[0].d_LamdaCustom[0].ToString("F1") + " nm - " + s_measurments[0].d_LamdaCustom[1].ToString("F1") + "nm):"); //range range .Min+nm - Max nm
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.d_valueBestCustom.ToString()); }
                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); //Messergebnis Einheiten Bestrahlung ($J/cm² oder $uW/cm²)
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.s_MeasUnitDose.Replace("²", "2")); }

                    streamWrite.Write(Environment.NewLine);

                    // Total dose row; its label is the resource entry following the dose unit
                    // label.
                    streamWrite.Write(s_column[columnArray++]);
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.d_values_MaxDosis_Total.ToString()); }

                    streamWrite.Write(Environment.NewLine);

                    for (int n = 0; n < 4; n++)// ($D1, $D2, $D3, $D4)
                    {
                        // The D rows reuse the range texts and take the dose values from indices 4
                        // to 7.
                        streamWrite.Write("D(" + uVbereich[n] + "):"); //range range .Min nm - Max nm
                        foreach (MeasumentData messung in s_measurments)
                        {
                            streamWrite.Write(messung.s_abstandshalter + messung.d_values_MaxBes_MaxDosis[(n + 4)].ToString());
                        }
                        streamWrite.Write(Environment.NewLine);
                    }    //($D1, $D2, $D3, $D4)

                    // Blank row between the dose rows and the measurement settings; the readers
                    // step over it.
                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); //Messergebnis Integrationszeit
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.l_integrationszeit_t.ToString()); }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); //Messergebnis Empfindlichkeit
                    // Index 1 holds the sensitivity text; the readers rebuild index 0, a short
                    // code, from it.
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.empfindlichkeit_in_Messung[1]); }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); //Messergebnis Aussteuerung
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.l_aussteuerungInProzent.ToString()); }

                    streamWrite.Write(Environment.NewLine);

                    // Status goes out as one of three CSVText words; the readers map it back by
                    // looking for 'i.O.', 'OK', 'O.K.' or 'Dos' in the cell, so the round trip
                    // depends on those words containing them.
                    streamWrite.Write(s_column[columnArray++]); //Messergebnis Status
                    foreach (MeasumentData messung in s_measurments)
                    {
                        if (messung.mS_MeasurmentOK == MeasumentData.MeasStade.OK)
                        { streamWrite.Write(messung.s_abstandshalter + CSVText.s_ok); }
                        else if (messung.mS_MeasurmentOK == MeasumentData.MeasStade.notOK)
                        { streamWrite.Write(messung.s_abstandshalter + CSVText.s_DoseError); }
                        else
                        { streamWrite.Write(messung.s_abstandshalter + CSVText.s_noValidMeas); }
                    }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); // Messergebnis Messdauer
                    // Duration is the sample count times the sampling interval in seconds, e.g.
                    // 240 samples at 0.5 s give 120; the readers divide by the interval again to
                    // get the count back.
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + ((messung.l_messdauer_t * messung.zeitverlauf_intervall)).ToString()); }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); //Messergebnis E-max
                    // The readers set t_zeitverlauf_Emax to -1 when a file lacks this row, and
                    // such a -1 is written back here unchanged.
                    foreach (MeasumentData messung in s_measurments)
                    { streamWrite.Write(messung.s_abstandshalter + messung.t_zeitverlauf_Emax.ToString()); }

                    streamWrite.Write(Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++]); //Messergebnis Saettigung
                    foreach (MeasumentData messung in s_measurments)
                    {
                        // Saturation goes out as the CSVText yes or no word; the readers treat a
                        // cell containing 'JA' or 'YES' as true and anything else as false.
                        if (messung.saettigung)
                        { streamWrite.Write(messung.s_abstandshalter + CSVText.s_yes); }
                        else
                        { streamWrite.Write(messung.s_abstandshalter + CSVText.s_no); }
                    }

                    // Two line breaks leave a blank row before the spectrum heading; the readers
                    // skip the blank row, the heading and the unit header in three steps.
                    streamWrite.Write(Environment.NewLine + Environment.NewLine);

                    streamWrite.Write(s_column[columnArray++] + Environment.NewLine); //Spectrum [nm]
                    // Unit header of the spectrum block: '[nm]' for column 0, another '[nm]'
                    // before each measurement that starts a group, then each irradiance unit
                    // turned into a per-nanometre unit, e.g. '[uW/cm²]' becomes '[uW/cm2/nm]'.
                    streamWrite.Write("[nm]"); //[nm]
                    foreach (MeasumentData messung in s_measurments)
                    {
                        if (messung.b_newHeader)
                        { streamWrite.Write(";[nm]"); }//[nm]
                        streamWrite.Write(";" + messung.s_MeasUnitIrradiance.Replace("²", "2").Replace("]", "") + "/nm]");
                    }

                    streamWrite.Write(Environment.NewLine);

                    //SPEKTRUM
                    for (int n = 0; n < 512; n++)
                    {
                        // One row per spectral point, 512 in all: wavelength in column 0 and again
                        // before each group start, then each measurement's value from point n of
                        // its spectrum series, so every series needs at least 512 points.
                        streamWrite.Write((pi.wellenlaenge[n]));

                        foreach (MeasumentData messung in s_measurments)
                        {
                            if (messung.b_newHeader)
                            { streamWrite.Write(";" + pi.wellenlaenge[(n)].ToString()); }

                            streamWrite.Write(";" + messung.s_MeasSeries.Points[n].YValues[0].ToString());
                        }

                        streamWrite.Write(Environment.NewLine);
                    }

                    // Blank row that ends the spectrum block; the readers count it in the three
                    // rows they skip after the spectrum.
                    streamWrite.Write(Environment.NewLine);

                    // The total profile heading uses the current label without advancing; the
                    // increment after this block moves on to the label that the four range blocks
                    // share.
                    streamWrite.Write(s_column[columnArray] + Environment.NewLine); //ZEIT
                    streamWrite.Write("[s]"); //[s]
                    foreach (MeasumentData messung in s_measurments)
                    {
                        if (messung.b_newHeader)
                        { streamWrite.Write(";[s]"); } //[s]
                        streamWrite.Write(";" + messung.s_MeasUnitIrradiance.Replace("²", "2"));
                    }

                    streamWrite.Write(Environment.NewLine);

                    // 480 time rows: column 0 holds n times the first measurement's interval, e.g.
                    // 0.5 s gives 0, 0.5, 1.0 and so on, and each group start repeats its own time
                    // axis; series index 0 supplies the total profile values.
                    for (int n = 0; n < 480; n++)
                    {
                        //linie ohne IW wenn max 5min aufgenommen...
                        if (s_measurments[0] != null)
                        { streamWrite.Write((n * s_measurments[0].zeitverlauf_intervall).ToString()); }

                        // Series shorter than 480 points are padded, e.g. a series of 100 points
                        // writes ';0' on rows 100 to 479, so every row has the same number of
                        // cells.
                        foreach (MeasumentData messung in s_measurments)
                        {
                            if (messung.b_newHeader && (messung != null))
                            { streamWrite.Write(";" + ((n * messung.zeitverlauf_intervall).ToString())); }

                            //linie ohne IW wenn nur 5 s aufgenommen...
                            if (n < messung.s_IrradProfileSeries[0].Points.Count)
                            { streamWrite.Write(";" + messung.s_IrradProfileSeries[0].Points[n].YValues[0].ToString()); } //Messreihe Total
                            else { streamWrite.Write(";0"); }
                        }

                        streamWrite.Write(Environment.NewLine);
                    }

                    streamWrite.Write(Environment.NewLine);
                    columnArray++;

                    // Series index per block: the first block reads series 4 and the next three
                    // read series 1 to 3, so range texts 1 to 4 head series 4, 1, 2 and 3. The
                    // readers do not go by block order but by VIS, UVA or UVB in each heading.
                    int i_offset = 0;
                    for (int i = 0; i < 4; i++)              // Zeitverlauf Bestrahlungsstärke [$uW/cm²]
                    {
                        // Heading is the shared label, the range text and a closing apostrophe and
                        // bracket; the readers find it two rows above the first data row of the
                        // block.
                        streamWrite.Write(s_column[columnArray] + uVbereich[i] + "']" + Environment.NewLine);// ($E1, $E2, $E3, $E4)

                        streamWrite.Write("[s]"); //[s]
                        if (i <= 0)
                        { i_offset = 4; }
                        else
                        { i_offset = i; }
                        foreach (MeasumentData messung in s_measurments)
                        {
                            if (messung.b_newHeader)
                            { streamWrite.Write(";[s]"); } //[s]
                            streamWrite.Write(";" + messung.s_MeasUnitIrradiance.Replace("²", "2"));
                        }

                        streamWrite.Write(Environment.NewLine);

                        // Same 480-row layout as the total block, with the time axis in column 0,
                        // repeated axes at group starts, and 0 past the end of a series.
                        for (int n1 = 0; n1 < 480; n1++) //12 min reihen...
                        {
                            //linie ohne IW wenn max 5min aufgenommen...
                            if (s_measurments[0] != null)
                            { streamWrite.Write((n1 * s_measurments[0].zeitverlauf_intervall).ToString()); }

                            foreach (MeasumentData messung in s_measurments)
                            {
                                if (messung.b_newHeader)
                                { streamWrite.Write(";" + ((n1 * messung.zeitverlauf_intervall).ToString())); }

                                //linie ohne IW wenn nur 5 s aufgenommen...
                                if (n1 < messung.s_IrradProfileSeries[i_offset].Points.Count) //Messreihe E1234
                                { streamWrite.Write(";" + messung.s_IrradProfileSeries[i_offset].Points[n1].YValues[0].ToString()); }
                                else { streamWrite.Write(";0"); }
                            }

                            streamWrite.Write(Environment.NewLine);
                        }

                        streamWrite.Write(Environment.NewLine);
                    }

                    columnArray++;

                    // The flag is set after the close, so a failure in the close is reported as
                    // an export error.
                    streamWrite.Close();

                    b_ValueReturn = true;
                }
                catch (IOException)
                {
                    // Only IOException is caught here; any other exception leaves the method after
                    // the finally block has closed the writer, so the caller sees it.
                    s_error = AnnoText.e_ExportError;
                }
                finally
                {
                    // Closes the writer when writing stopped partway, releasing the file.
                    if (streamWrite != null) { streamWrite.Close(); }
                }
            }
            else
            { b_ValueReturn = true; }

            // A cancelled dialog skips all writing and counts as success: true with no error text.
            return b_ValueReturn;
        }

        /// <summary>
        /// Reads DemoData.csv, resolved against the process's current directory, through ReadDemo
        /// and copies its measurements into a new list; when the read fails the list is empty and
        /// the reason is in s_error.
        /// </summary>
        public List<MeasumentData> DemoMeasImport(PadInfos pi, int i_MeasNumberOffset)
        {
            List<MeasumentData> sm_measurments = new List<MeasumentData>();
            string s_fileName;

                s_fileName = "DemoData.csv";

                List<MeasumentData> readedMeas = ReadDemo(s_fileName, pi, i_MeasNumberOffset);

                if (readedMeas != null)
                {
                    foreach (MeasumentData m in readedMeas)
                    { sm_measurments.Add(m); }
                }

            return sm_measurments;
        }

        /// <summary>
        /// Parses every measurement column of a file in the MeasExport layout into a MeasumentData,
        /// numbered from i_MeasNumberOffset and not flagged as reference. Rows are located by
        /// counting from the date row and the spectrum heading, so the file must keep the export's
        /// row order; the wavelengths of the given PadInfos are overwritten. Returns null with
        /// s_error set when the file cannot be opened, holds no measurement, is a LIVE file or any
        /// strict parse fails.
        /// </summary>
        private List<MeasumentData> ReadDemo(string sFileName, PadInfos pi, int i_MeasNumberOffset)
        {
            string[] s_readline, s_Spalten;
            string s_temporary, s_temporary2;
            int nMeasure = 0, nMeasureVorstellung, nMpunkt = 0, nZeile = 0, nSpaltenZz, i_ReadSpalte = 0, i_linen = 0, i_ZeitSpalte = 0;

            List<MeasumentData> readedMD = new List<MeasumentData>();

            try
            {
                // Opening and closing the file once checks that it exists and can be read before
                // any parsing.
                File.OpenRead(sFileName).Close();
            }
            catch
            {
                s_error = AnnoText.e_noImport;
                return null;
            }

            try
            {
                //neuen Filestream öffnen
                StreamReader streamRead = new StreamReader(sFileName, Encoding.GetEncoding(28591));

                // Code page 28591 is ISO-8859-1. The whole file is split into lines after turning
                // CR LF into LF, so an index into s_readline is the file's row number counted from
                // 0.
                s_readline = streamRead.ReadToEnd().Replace("\r\n", "\n").Split('\n');
                streamRead.Close();
                s_Spalten = s_readline[0].Split(';');
                nMeasure = 0;

                // Measurements are the non-empty cells of row 0 minus the first cell, which holds
                // device name and label; empty cells from ';;' separators are not counted.
                // Example: "name;'1;'1;;'1" has four non-empty cells, so three measurements.
                for (int n = 0; n < s_Spalten.Length; n++)
                { if (s_Spalten[n] != string.Empty) { nMeasure++; } }

                nMeasure--; //eine weniger...

                nSpaltenZz = s_Spalten.Length;

                // A file without any measurement column is rejected with e_NoRefMeas.
                if (nMeasure < 1)
                {
                    s_error = AnnoText.e_NoRefMeas;
                    return null;
                }

                // A first cell containing LIVE marks a file this reader refuses, with
                // e_NoLiveImport.
                if (s_Spalten[0].Contains("LIVE"))
                {
                    s_error = AnnoText.e_NoLiveImport;
                    return null;
                }


                readedMD = new List<MeasumentData>(nMeasure);

                foreach (string sTT in s_readline)
                {
                    // Finds the spectrum heading in German or English; two rows further, past the
                    // unit header, the 512 wavelength rows start.
                    if (sTT.Contains("[Spektrum]:") || sTT.Contains("[Spectrum]:")) { break; } else { nZeile++; }
                }
                nZeile += 2;

                for (int n = 0; n < 512; n++)
                {
                    s_temporary = s_readline[(nZeile + n)].Split(';')[0];
                    // Column 0 of each spectrum row is the wavelength; replacing ',' with '.' lets
                    // both decimal separators parse, e.g. '250,5' becomes 250.5. The values land
                    // in the array of the PadInfos passed in, which the caller also sees.
                    pi.wellenlaenge[(n)] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                }

                nZeile = 0;

                foreach (string sTT in s_readline)
                {
                    // The date row is the first per-measurement row; its index is kept in nMpunkt
                    // so each column starts reading from there.
                    if (sTT.Contains("Messdatum:") || sTT.Contains("Measurement date:")) { break; } else { nZeile++; }
                }

                nMpunkt = nZeile;
                nMeasureVorstellung = 0;

                // Columns are visited left to right. Empty cells in the first row are skipped, so
                // the extra axis columns written for ";;" are never read as measurements; the last
                // one passed is the time axis of the measurements after it.
                for (int nSpalte = 1; nSpalte < nSpaltenZz; nSpalte++)
                {
                    if (s_readline[0].Split(';')[nSpalte] != string.Empty)
                    {
                        i_ReadSpalte = nSpalte;

                        nZeile = nMpunkt;

                        readedMD.Add(new MeasumentData());
                        // Numbers count only the columns read, starting at the offset, e.g. offset
                        // 3 and three columns give 3, 4 and 5.
                        readedMD[nMeasureVorstellung].i_MesNumber = nMeasureVorstellung + i_MeasNumberOffset;
                        readedMD[nMeasureVorstellung].b_isRefMeas = false;

                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                        s_temporary2 = s_readline[nZeile++].Split(';')[i_ReadSpalte];

                        // A date containing '/' was written in invariant format; otherwise German
                        // format is assumed. A date and time that do not parse leave a default
                        // DateTime instead of failing the file.
                        if (s_temporary.Contains("/"))
                        {
                            if (!DateTime.TryParse(s_temporary + " " + s_temporary2, CultureInfo.InvariantCulture, DateTimeStyles.None, out readedMD[(nMeasureVorstellung)].dt_TimeStamp))
                            { readedMD[(nMeasureVorstellung)].dt_TimeStamp = new DateTime(); }
                        }
                        else if (!DateTime.TryParse(s_temporary + " " + s_temporary2, CultureInfo.CreateSpecificCulture("DE"), DateTimeStyles.None, out readedMD[(nMeasureVorstellung)].dt_TimeStamp))
                        { readedMD[(nMeasureVorstellung)].dt_TimeStamp = new DateTime(); }


                        // '| ' goes back to a line feed, reversing the export.
                        readedMD[nMeasureVorstellung].s_kommentarINmessung = s_readline[nZeile++].Split(';')[i_ReadSpalte].Replace("| ", "\n");
                        readedMD[nMeasureVorstellung].wirkfunktionInMessung = s_readline[nZeile++].Split(';')[i_ReadSpalte];

                        // Steps over the blank row between the Wirkfunktion row and the unit row.
                        nZeile++;

                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                        // Every '2' in the unit text becomes '²', reversing the export's
                        // replacement.
                        readedMD[nMeasureVorstellung].s_MeasUnitIrradiance = s_temporary.Replace("2", "²"); //x² einsetzen


                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                        readedMD[nMeasureVorstellung].d_values_MaxBes_Total = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);

                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //E1
                        // Eight slots: E1 to E4 fill 0 to 3 here, D1 to D4 fill 4 to 7 below.
                        readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis = new double[8];
                        readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[0] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //E2
                        readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[1] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //E3
                        readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[2] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //E4
                        readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[3] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);

                        // Steps over the custom range row, which is not read back.
                        nZeile++;

                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                        readedMD[nMeasureVorstellung].s_MeasUnitDose = s_temporary.Replace("2", "²"); //x² einsetzen


                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                        readedMD[(nMeasureVorstellung)].d_values_MaxDosis_Total = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);


                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //D1
                        readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[4] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //D2
                        readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[5] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //D3
                        readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[6] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //D4
                        readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[7] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);


                        // Steps over the blank row before the integration time.
                        nZeile++;

                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                        // Integration time and level must be whole numbers; a decimal or empty
                        // cell throws and fails the file.
                        readedMD[nMeasureVorstellung].l_integrationszeit_t = Convert.ToInt32(s_temporary);

                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                        readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1] = (s_temporary);

                        // The short code comes from the first CSVText key found in the text,
                        // tested in this order; text matching none of them gets '(PD)'.
                        if (readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1].Contains(CSVText.s_fixLow)) { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(f-)"; }
                        else if (readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1].Contains(CSVText.s_fixHigh)) { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(f+)"; }
                        else if (readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1].Contains(CSVText.s_low)) { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(n)"; }
                        else if (readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1].Contains(CSVText.s_auto)) { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(a)"; }
                        else if (readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1].Contains(CSVText.s_high)) { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(h)"; }
                        else { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(PD)"; }

                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                        readedMD[nMeasureVorstellung].l_aussteuerungInProzent = Convert.ToInt32(s_temporary);

                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];

                        // 'i.O.', 'OK' or 'O.K.' anywhere in the cell give OK, otherwise any text
                        // containing 'Dos' gives notOK, and everything else, an empty cell
                        // included, gives invalid.
                        if (s_temporary.Contains("i.O.") || s_temporary.Contains("OK") || s_temporary.Contains("O.K."))
                        { readedMD[nMeasureVorstellung].mS_MeasurmentOK = MeasumentData.MeasStade.OK; }
                        else if (s_temporary.Contains("Dos"))
                        { readedMD[nMeasureVorstellung].mS_MeasurmentOK = MeasumentData.MeasStade.notOK; }
                        else
                        { readedMD[nMeasureVorstellung].mS_MeasurmentOK = MeasumentData.MeasStade.invalid; }

                        // The sampling interval is the difference between the first two time
                        // values, in fixed lines 600 and 601 of the measurement's time axis column.
                        // These lie inside the total profile block only when the upper part has the
                        // padded layout written by the export.
                        readedMD[nMeasureVorstellung].zeitverlauf_intervall = (Convert.ToDouble(s_readline[601].Split(';')[i_ZeitSpalte].Replace(",", "."), CultureInfo.InvariantCulture) -
                                                        Convert.ToDouble(s_readline[600].Split(';')[i_ZeitSpalte].Replace(",", "."), CultureInfo.InvariantCulture));


                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                        // The file holds the duration; dividing by the interval set just above
                        // gives the sample count back, truncated, e.g. 120 / 0.5 = 240. An
                        // interval of 0 makes the double division infinite or NaN before the cast.
                        readedMD[nMeasureVorstellung].l_messdauer_t = (long)(Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture) / (readedMD[nMeasureVorstellung].zeitverlauf_intervall));

                        s_temporary = s_readline[nZeile].Split(';')[i_ReadSpalte];

                        // The E-max row is consumed only when its row text contains 'Tmax';
                        // otherwise -1 marks it as absent and the same row is read next as
                        // saturation.
                        if (s_readline[nZeile].Contains("Tmax"))
                        {
                            readedMD[nMeasureVorstellung].t_zeitverlauf_Emax = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                            nZeile++;
                        }
                        else { readedMD[nMeasureVorstellung].t_zeitverlauf_Emax = -1; }

                        s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];

                        // JA or YES anywhere in the cell means saturation.
                        if (s_temporary.Contains("JA") || s_temporary.Contains("YES"))
                        { readedMD[nMeasureVorstellung].saettigung = true; }
                        else
                        { readedMD[nMeasureVorstellung].saettigung = false; }

                        // Steps over the blank row, the spectrum heading and its unit header.
                        nZeile++;
                        nZeile++; //Spektrum [nm]
                        nZeile++; //[nm] $uW/cm²/nm

                        double[] da_Datenspektrum = new double[512];

                        for (int wl = 0; wl < 512; wl++)
                        {
                            s_Spalten = s_readline[(nZeile++)].Split(';');

                            if (s_Spalten.Length >= 2)
                            {
                                s_temporary = s_Spalten[i_ReadSpalte];
                                // TryParse leaves 0 for a value that does not parse, so a bad
                                // spectrum cell does not fail the file; rows with fewer than two
                                // cells also give 0.
                                Double.TryParse(s_temporary.Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out da_Datenspektrum[wl]);
                            }
                            else
                            { da_Datenspektrum[wl] = 0; }
                        }


                        // After the 512 spectrum rows, skips the blank row, the total profile
                        // heading and its header.
                        nZeile = nZeile + (3);

                        readedMD[nMeasureVorstellung].d_timeChart_array_Total = new double[480];

                        for (int zS = 0; zS < 480; zS++) //Timechart
                        {
                            s_Spalten = s_readline[(nZeile++)].Split(';');

                            if (s_Spalten.Length >= 2)
                            {
                                s_temporary = s_Spalten[i_ReadSpalte];
                                readedMD[nMeasureVorstellung].d_timeChart_array_Total[zS] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                            }
                            else
                            { readedMD[nMeasureVorstellung].d_timeChart_array_Total[zS] = 0; }
                        }

                        // a_temp is refilled for each block and copied into a target array, so
                        // each target array holds its own values.
                        double[] a_temp = new double[480];
                        readedMD[nMeasureVorstellung].d_timeChart_array_VIS = new double[480];
                        readedMD[nMeasureVorstellung].d_timeChart_array_UVA = new double[480];
                        readedMD[nMeasureVorstellung].d_timeChart_array_UVB = new double[480];
                        readedMD[nMeasureVorstellung].d_timeChart_array_UVC = new double[480];

                        for (int zE = 0; zE < 4; zE++) //Timechart E1-4
                        {
                            // Skips the blank row, the block heading and its header; i_linen - 2
                            // is then the heading row.
                            nZeile = nZeile + (3);

                            i_linen = nZeile;

                            for (int n = 0; n < 480; n++)
                            {
                                s_Spalten = s_readline[(nZeile++)].Split(';');

                                if (s_Spalten.Length >= 2)
                                {
                                    s_temporary = s_Spalten[i_ReadSpalte];
                                    a_temp[n] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                                }
                                else
                                { a_temp[n] = 0; }
                            }

                            // The heading text, not the block's position, picks the target array:
                            // VIS, UVA or UVB, and any other heading goes to UVC.
                            if (s_readline[i_linen - 2].Contains("VIS"))
                            { a_temp.CopyTo(readedMD[nMeasureVorstellung].d_timeChart_array_VIS, 0); }
                            else if (s_readline[i_linen - 2].Contains("UVA"))
                            { a_temp.CopyTo(readedMD[nMeasureVorstellung].d_timeChart_array_UVA, 0); }
                            else if (s_readline[i_linen - 2].Contains("UVB"))
                            { a_temp.CopyTo(readedMD[nMeasureVorstellung].d_timeChart_array_UVB, 0); }
                            else
                            { a_temp.CopyTo(readedMD[nMeasureVorstellung].d_timeChart_array_UVC, 0); }
                        }

                        // The spectrum is handed over together with the wavelength array of pi
                        // that this method filled above.
                        readedMD[nMeasureVorstellung].SetMeasdataSeries(pi.wellenlaenge, da_Datenspektrum); //spektrumNM macht timechart automatisch

                        nMeasureVorstellung++; //messung weiter....
                    }
                    else { i_ZeitSpalte = nSpalte; }
                }

                streamRead.Close();
            }
            catch
            {
                // Any exception while parsing, including a row index past the end of a short file,
                // yields a load error naming the file and drops every measurement read so far.
                s_error = SGlobals.getMBString(AnnoText.s_ErrorWhileLoad, sFileName);
                readedMD = null;
            }
            return readedMD;
        }

        /// <summary>
        /// Builds device information from the leading rows and the spectrum block of DemoData.csv
        /// and marks it as connected; returns null if any step throws or the spectrum heading is
        /// missing.
        /// </summary>
        public PadInfos GetPadInfos()
        {
            PadInfos pi = new PadInfos();
            int i = 0;

            try
            {
                // Marking it connected makes ReadRef compare each imported file's serial number
                // with the one read here.
                pi.aktConnect = true;

                //neuen Filestream öffnen
                StreamReader streamRead = new StreamReader("DemoData.csv", Encoding.Default);

                string[] s_readline = streamRead.ReadToEnd().Replace("\r\n", "\n").Split('\n');
                streamRead.Close();

                int n = 0;

                // The device name is the first word of the first cell, and the serial number is
                // the second cell of the same row, without the apostrophe the export puts in front.
                pi.geraeteName = s_readline[n].Split(';')[0].Split(' ')[0];
                pi.uvpad_Serienummer = (s_readline[n++].Split(';')[1].Replace("'", ""));
                // Row 1, cell 1 is the firmware version; the next row, the viewer version, is
                // skipped.
                pi.geraeteFWVersion = (s_readline[n++].Split(';')[1].Replace("'", ""));

                n++;

                // Calibration dates are parsed with German culture whatever language the file was
                // written in.
                pi.KalibDate = Convert.ToDateTime(s_readline[n++].Split(';')[1], CultureInfo.GetCultureInfo("DE"));
                pi.KalibTillDate = Convert.ToDateTime(s_readline[n++].Split(';')[1], CultureInfo.GetCultureInfo("DE"));

                // Skips the Wirkfunktion heading row.
                n++;

                i = 0;

                // Collects cell 1 of each following row labelled in German or English, stopping at
                // the first row with neither label.
                while ((s_readline[n]).Contains("Wirkfunktion") || s_readline[n].Contains("Actinic function"))
                {
                    pi.wirkfunktionALLE[i++] = (s_readline[n++].Split(';')[1]);
                }

                pi.anzahlVorhandeneWirkfunktionen = i;

                // Only the German spectrum heading is searched for here; if no row has it, the
                // method returns null.
                n = 0;

                while (!s_readline[n].Contains("[Spektrum]")) { n++; if (n > s_readline.Length) { return null; } };
                n = n + 2;

                // The 512 wavelengths are column 0 of the rows starting two below the heading,
                // with ',' accepted as decimal separator.
                for (i = 0; i < 512; i++)
                {
                    pi.wellenlaenge[i] = (Convert.ToDouble((s_readline[n++].Split(';')[0]).Replace(',', '.'), CultureInfo.InvariantCulture));
                }
            }
            catch
            { return null; }

            return pi;
        }

        /// <summary>
        /// Lets the user pick one or more CSV files and reads each through ReadRef, joining their
        /// measurements into one list. Every file is read with the same offset, so numbering starts
        /// at i_MeasNumberOffset in each file. A file that fails or is declined adds nothing, and a
        /// cancelled dialog gives an empty list.
        /// </summary>
        public List<MeasumentData> RefMeasImport(PadInfos pi, int i_MeasNumberOffset)
        {
            OpenFileDialog openFileDial = new OpenFileDialog();

            List<MeasumentData> readedMD = new List<MeasumentData>();

            openFileDial.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";

            openFileDial.Multiselect = true;

            if (openFileDial.ShowDialog() == DialogResult.OK)
            {
                foreach (string sFileName in openFileDial.FileNames)
                {
                    List<MeasumentData> readedMDtemp = ReadRef(sFileName, pi, i_MeasNumberOffset);

                    if (readedMDtemp != null)
                    {
                        foreach (MeasumentData m in readedMDtemp)
                        { readedMD.Add(m); }
                    }
                }
            }

            return readedMD;
        }

        /// <summary>
        /// Parses a file like ReadDemo, with three differences: it reads with the system default
        /// encoding, it warns when the file's serial differs from the connected device, and with
        /// several measurements it lets the user choose which ones to take. Imported measurements
        /// are flagged as reference measurements.
        /// </summary>
        private List<MeasumentData> ReadRef(string sFileName, PadInfos pi, int i_MeasNumberOffset)
        {
            string[] s_readline, s_Spalten, s_SpaltenWert;
            string s_temporary, s_temporary2;
            int nMeasure = 0, nMeasureVorstellung = 0, nMpunkt = 0, nZeile = 0, nSpaltenZz = 0, i_ReadSpalte = 0, i_selectedMeas = -1, i_linen = 0, i_ZeitSpalte = 0;

            List<MeasumentData> readedMD = new List<MeasumentData>();
            // Selection dialog, shown only when the file holds more than one measurement.
            SelectImportMeas pIMport = new SelectImportMeas();

            try
            {
                File.OpenRead(sFileName).Close();
            }
            catch
            {
                s_error = AnnoText.e_noImport;
                return null;
            }

            try
            {
                //neuen Filestream öffnen
                StreamReader streamRead = new StreamReader(sFileName, Encoding.Default);

                s_readline = streamRead.ReadToEnd().Replace("\r\n", "\n").Split('\n');
                streamRead.Close();
                s_Spalten = s_readline[0].Split(';');

                nMeasure = 0;

                for (int n = 0; n < s_Spalten.Length; n++)
                { if (s_Spalten[n] != string.Empty) { nMeasure++; } }

                nMeasure--; //eine weniger...

                nSpaltenZz = s_Spalten.Length;

                if (nMeasure < 1)
                {
                    s_error = AnnoText.e_NoRefMeas;
                    return null;
                }

                if (s_Spalten[0].Contains("LIVE"))
                {
                    s_error = AnnoText.e_NoLiveImport;
                    return null;
                }


                // When the device information is marked connected, the first measurement's serial
                // from row 0, apostrophe removed, is compared with the device's.
                if ((pi.aktConnect) && (s_Spalten[1].Replace("'", "") != pi.uvpad_Serienummer))
                {
                    // The warning resource holds message and caption separated by a literal
                    // backslash-t, which becomes a tab for the split; '$' in the message becomes a
                    // line break.
                    string sMB = AnnoText.e_NotSamePadWarning.Replace("\\t", "\t");
                    if (MessageBox.Show(sMB.Split('\t')[0].Replace('$', '\n'), sMB.Split('\t')[1], MessageBoxButtons.YesNo, MessageBoxIcon.Error) != DialogResult.Yes)
                    {
                        // Declining clears s_error so the caller gets null without an error
                        // message.
                        s_error = string.Empty;
                        return null;
                    }
                }

                readedMD = new List<MeasumentData>(nMeasure);

                foreach (string sTT in s_readline)
                {
                    if (sTT.Contains("[Spektrum]:") || sTT.Contains("[Spectrum]:")) { break; } else { nZeile++; }
                }
                nZeile += 2;

                for (int n = 0; n < 512; n++)
                {
                    s_temporary = s_readline[(nZeile + n)].Split(';')[0];
                    pi.wellenlaenge[(n)] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                }

                nZeile = 0;

                foreach (string sTT in s_readline)
                {
                    if (sTT.Contains("Messdatum:") || sTT.Contains("Measurement date:")) { break; } else { nZeile++; }
                }

                nMpunkt = nZeile;
                nMeasureVorstellung = 0;

                // With several measurements each non-empty cell of the date and time rows becomes
                // a list entry numbered from 1; empty cells, the ';;' gaps, are skipped so the
                // entries line up with the measurement columns.
                if (nMeasure > 1)
                {
                    s_Spalten = s_readline[nZeile].Split(';'); //DATUM
                    s_SpaltenWert = s_readline[nZeile + 1].Split(';'); //ZEIT

                    for (int n = 1; n < s_Spalten.Length; n++)
                    {
                        if (s_Spalten[n] != string.Empty)
                        {
                            nMeasureVorstellung++;
                            pIMport.cLB_Import.Items.Add(CSVText.s_meas + " " + nMeasureVorstellung.ToString() + ": " + s_Spalten[n] + " " + s_SpaltenWert[n]);
                        }
                    }

                    // Cancelling the selection returns null without setting s_error.
                    if (pIMport.ShowDialog() != DialogResult.OK)
                    {
                        return null;
                    }
                }

                nMeasureVorstellung = 0;

                for (int nSpalte = 1; nSpalte < nSpaltenZz; nSpalte++)
                {
                    if (s_readline[0].Split(';')[nSpalte] != string.Empty)
                    {
                        i_ReadSpalte = nSpalte;
                        // i_selectedMeas counts every measurement column, checked or not, so it
                        // indexes the list entry built for this column above; with one measurement
                        // the dialog is not consulted and the column is read.
                        i_selectedMeas++;

                        if ((nMeasure <= 1) || pIMport.cLB_Import.CheckedItems.Contains(pIMport.cLB_Import.Items[i_selectedMeas]))
                        {
                            nZeile = nMpunkt;

                            readedMD.Add(new MeasumentData());
                            // Numbers count only the measurements taken, e.g. checking the first
                            // and third of three with offset 0 gives 0 and 1.
                            readedMD[nMeasureVorstellung].i_MesNumber = nMeasureVorstellung + i_MeasNumberOffset;
                            readedMD[nMeasureVorstellung].b_isRefMeas = true;

                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //Datum
                            s_temporary2 = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //Zeit

                            // Same date rule as ReadDemo: '/' selects invariant parsing, otherwise
                            // German; an unparsable date leaves a default DateTime.
                            if (s_temporary.Contains("/"))
                            {
                                if (!DateTime.TryParse(s_temporary + " " + s_temporary2, CultureInfo.InvariantCulture, DateTimeStyles.None, out readedMD[(nMeasureVorstellung)].dt_TimeStamp))
                                { readedMD[(nMeasureVorstellung)].dt_TimeStamp = new DateTime(); }
                            }
                            else if (!DateTime.TryParse(s_temporary + " " + s_temporary2, CultureInfo.CreateSpecificCulture("DE"), DateTimeStyles.None, out readedMD[(nMeasureVorstellung)].dt_TimeStamp))
                            { readedMD[(nMeasureVorstellung)].dt_TimeStamp = new DateTime(); }


                            readedMD[nMeasureVorstellung].s_kommentarINmessung = s_readline[nZeile++].Split(';')[i_ReadSpalte].Replace("| ", "\n");
                            readedMD[nMeasureVorstellung].wirkfunktionInMessung = s_readline[nZeile++].Split(';')[i_ReadSpalte];

                            // Steps over the blank row before the unit row, as in ReadDemo.
                            nZeile++;

                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                            readedMD[nMeasureVorstellung].s_MeasUnitIrradiance = s_temporary.Replace("2", "²"); //x² einsetzen


                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                            readedMD[nMeasureVorstellung].d_values_MaxBes_Total = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);


                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //E1
                            readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis = new double[8];
                            readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[0] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //E2
                            readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[1] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //E3
                            readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[2] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //E4
                            readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[3] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);

                            nZeile++;

                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                            readedMD[nMeasureVorstellung].s_MeasUnitDose = s_temporary.Replace("2", "²"); //x² einsetzen


                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                            readedMD[(nMeasureVorstellung)].d_values_MaxDosis_Total = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);


                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //D1
                            readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[4] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //D2
                            readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[5] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //D3
                            readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[6] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte]; //D4
                            readedMD[nMeasureVorstellung].d_values_MaxBes_MaxDosis[7] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);

                            nZeile++;

                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                            readedMD[nMeasureVorstellung].l_integrationszeit_t = Convert.ToInt32(s_temporary);

                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                            readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1] = s_temporary;

                            if (readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1].Contains(CSVText.s_fixLow)) { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(f-)"; }
                            else if (readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1].Contains(CSVText.s_fixHigh)) { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(f+)"; }
                            else if (readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1].Contains(CSVText.s_low)) { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(n)"; }
                            else if (readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1].Contains(CSVText.s_auto)) { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(a)"; }
                            else if (readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[1].Contains(CSVText.s_high)) { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(h)"; }
                            else { readedMD[nMeasureVorstellung].empfindlichkeit_in_Messung[0] = "(PD)"; }

                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                            readedMD[nMeasureVorstellung].l_aussteuerungInProzent = Convert.ToInt32(s_temporary);

                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];

                            if (s_temporary.Contains("i.O.") || s_temporary.Contains("OK") || s_temporary.Contains("O.K."))
                            { readedMD[nMeasureVorstellung].mS_MeasurmentOK = MeasumentData.MeasStade.OK; }
                            else if (s_temporary.Contains("Dos"))
                            { readedMD[nMeasureVorstellung].mS_MeasurmentOK = MeasumentData.MeasStade.notOK; }
                            else
                            { readedMD[nMeasureVorstellung].mS_MeasurmentOK = MeasumentData.MeasStade.invalid; }

                            // i_ZeitSpalte is the last empty header cell passed, or 0 before any,
                            // matching the axis column the export writes for each group.
                            readedMD[nMeasureVorstellung].zeitverlauf_intervall = (Convert.ToDouble(s_readline[601].Split(';')[i_ZeitSpalte].Replace(",", "."), CultureInfo.InvariantCulture) -
                                                            Convert.ToDouble(s_readline[600].Split(';')[i_ZeitSpalte].Replace(",", "."), CultureInfo.InvariantCulture));


                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];
                            readedMD[nMeasureVorstellung].l_messdauer_t = (long)(Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture) / (readedMD[nMeasureVorstellung].zeitverlauf_intervall));

                            s_temporary = s_readline[nZeile].Split(';')[i_ReadSpalte];

                            if (s_readline[nZeile].Contains("Tmax"))
                            {
                                readedMD[nMeasureVorstellung].t_zeitverlauf_Emax = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                                nZeile++;
                            }
                            else { readedMD[nMeasureVorstellung].t_zeitverlauf_Emax = -1; }

                            s_temporary = s_readline[nZeile++].Split(';')[i_ReadSpalte];

                            if (s_temporary.Contains("JA") || s_temporary.Contains("YES"))
                            { readedMD[nMeasureVorstellung].saettigung = true; }
                            else
                            { readedMD[nMeasureVorstellung].saettigung = false; }

                            nZeile++;
                            nZeile++; //Spektrum [nm]
                            nZeile++; //[nm] $uW/cm²/nm

                            double[] da_Datenspektrum = new double[512];

                            for (int wl = 0; wl < 512; wl++)
                            {
                                s_Spalten = s_readline[(nZeile++)].Split(';');

                                if (s_Spalten.Length >= 2)
                                {
                                    s_temporary = s_Spalten[i_ReadSpalte];
                                    // As in ReadDemo, a spectrum cell that does not parse becomes
                                    // 0 without failing the file.
                                    Double.TryParse(s_temporary.Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out da_Datenspektrum[wl]);
                                }
                                else
                                { da_Datenspektrum[wl] = 0; }
                            }


                            nZeile = nZeile + (3);

                            readedMD[nMeasureVorstellung].d_timeChart_array_Total = new double[480];

                            for (int zS = 0; zS < 480; zS++) //Timechart
                            {
                                s_Spalten = s_readline[(nZeile++)].Split(';');

                                if (s_Spalten.Length >= 2)
                                {

                                    s_temporary = s_Spalten[i_ReadSpalte];
                                    readedMD[nMeasureVorstellung].d_timeChart_array_Total[zS] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                                }
                                else
                                { readedMD[nMeasureVorstellung].d_timeChart_array_Total[zS] = 0; }
                            }

                            double[] a_temp = new double[480];
                            readedMD[nMeasureVorstellung].d_timeChart_array_VIS = new double[480];
                            readedMD[nMeasureVorstellung].d_timeChart_array_UVA = new double[480];
                            readedMD[nMeasureVorstellung].d_timeChart_array_UVB = new double[480];
                            readedMD[nMeasureVorstellung].d_timeChart_array_UVC = new double[480];

                            for (int zE = 0; zE < 4; zE++) //Timechart E1-4
                            {
                                nZeile = nZeile + (3);

                                i_linen = nZeile;

                                for (int n = 0; n < 480; n++)
                                {
                                    s_Spalten = s_readline[(nZeile++)].Split(';');

                                    if (s_Spalten.Length >= 2)
                                    {
                                        s_temporary = s_Spalten[i_ReadSpalte];
                                        a_temp[n] = Convert.ToDouble(s_temporary.Replace(",", "."), CultureInfo.InvariantCulture);
                                    }
                                    else
                                    { a_temp[n] = 0; }
                                }

                                if (s_readline[i_linen - 2].Contains("VIS"))
                                { a_temp.CopyTo(readedMD[nMeasureVorstellung].d_timeChart_array_VIS, 0); }
                                else if (s_readline[i_linen - 2].Contains("UVA"))
                                { a_temp.CopyTo(readedMD[nMeasureVorstellung].d_timeChart_array_UVA, 0); }
                                else if (s_readline[i_linen - 2].Contains("UVB"))
                                { a_temp.CopyTo(readedMD[nMeasureVorstellung].d_timeChart_array_UVB, 0); }
                                else
                                { a_temp.CopyTo(readedMD[nMeasureVorstellung].d_timeChart_array_UVC, 0); }
                            }

                            readedMD[nMeasureVorstellung].SetMeasdataSeries(pi.wellenlaenge, da_Datenspektrum); //spektrumNM macht timechart automatisch

                            nMeasureVorstellung++; //messung weiter....
                        }
                    }
                    else { i_ZeitSpalte = nSpalte; }
                }

                streamRead.Close();
            }
            catch
            {
                // Same failure handling as ReadDemo: the file name goes into the message and
                // nothing from this file is kept.
                s_error = SGlobals.getMBString(AnnoText.s_ErrorWhileLoad, sFileName);
                readedMD = null;
            }
            return readedMD;
        }
    }
}
