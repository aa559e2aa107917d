/*
 * Lays out and drives the editing screens of a mobile-style form. Screen layout is computed from
 * the primary screen size with a 4-pixel margin held as a string and parsed with the culture in
 * `cul`; an empty string counts as 0. `form1_show` places five rows of buttons, and `p1_click`
 * previews the first entry of the `favoriterings` table. `edit` opens the edit panel for one entry
 * and stores its name in `textbox8`. `save` lists five entries and copies that name into
 * `textbox7`. `editdelete_click` removes a column and rebuilds the table, and `preplay` plays a
 * sound while pumping the message loop. Each method returns "" whether it succeeds or catches an
 * exception, which it reports through `ShowError` with its own name.
 */
using System;
using Dbasic;

namespace Dbasic {

public partial class b4p {
        /// <summary>
        /// Builds the save panel: a heading, a list of the first five rows of `favoriterings`, a
        /// second label and a text box, stacked top to bottom with a 4-pixel gap. It then shows the
        /// panel on top.
        /// </summary>
        private string __main_save()
        {
            string s = "";
            string n = "";
            string f = "";
            string var__main_c = "";
            string var__main_i = "";
            double var__main_x;
            double var__main_x_finish;
            string ret_v;

            try
            {
                __main_form1.Refresh();
                System.Windows.Forms.Application.DoEvents();
                __main_leftmenu.Text = "OK";
                __main_rightmenu.Text = "Cancel Save";
                // The panel spans the full screen width, and its height is the screen height less
                // 52 pixels.
                __main_savepanel.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                __main_savepanel.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52;
                __main_savepanel.Top = 0;
                __main_savepanel.Left = 0;
                var__main_i = "4";
                __main_label20.Top = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_label20.Left = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                // Subtracts the margin on both sides, so on a 240-pixel screen the label is 240 -
                // 2*4 = 232 wide.
                __main_label20.Width = (int)(__main_savepanel.Width - 2d * (var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_listbox1.Left = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_listbox1.Top = (int)(__main_label20.Top + __main_label20.Height + (var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                // The list is five label-heights tall, and it is emptied here so the loop below
                // does not add to entries from an earlier call.
                __main_listbox1.Height = 5 * __main_label20.Height;
                __main_listbox1.Width = __main_label20.Width;
                __main_listbox1.Items.Clear();
                __main_label21.Left = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_label21.Width = __main_label20.Width;
                __main_label21.Top = (int)(__main_listbox1.Top + __main_listbox1.Height + (var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_textbox7.Left = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_textbox7.Width = __main_label20.Width;
                // `textbox8` is filled by `edit` with the entry's name, so the save box starts
                // with the name that was being edited.
                __main_textbox7.Text = __main_textbox8.Text;
                __main_textbox7.Top = __main_label21.Top + __main_label21.Height;
                n = "0";
                // The loop runs with x = 0, 1, 2, 3, 4, reading five rows. `favoriterings` must be
                // a string[,] with at least five rows and three columns, or the indexing throws
                // and the catch below reports it.
                var__main_x_finish = 4d;
                var__main_x = double.Parse(n, cul);
                while (var__main_x <= var__main_x_finish)
                {
                    s = ((string[,])var__main_favoriterings)[(int)(n == "" ? 0d : double.Parse(n, cul)), 0];
                    var__main_c = ((string[,])var__main_favoriterings)[(int)(n == "" ? 0d : double.Parse(n, cul)), 1];
                    f = ((string[,])var__main_favoriterings)[(int)(n == "" ? 0d : double.Parse(n, cul)), 2];
                    // Numbers entries from 1. A row with "A", "B" and null in columns 0–2 gives
                    // "1. A (B) ", because null cells become "".
                    __main_listbox1.Items.Add((object)(((n == "" ? 0d : double.Parse(n, cul)) + 1d).ToString(cul) + ". " + (s == null ? "" : s) + " (" + (var__main_c == null ? "" : var__main_c) + ") " + (f == null ? "" : f)));
                    // Advances the double counter and keeps the string copy `n` in step, since the
                    // row index is parsed back from `n`.
                    double _n = var__main_x = var__main_x + 1d;
                    n = _n.ToString(cul);
                }
                __main_savepanel.Visible = true;
                __main_savepanel.BringToFront();
                ret_v = "";
            }
            catch (Exception e1)
            {
                ShowError(e1, "__main_save");
                ret_v = "";
            }
            return ret_v;
        }

        /// <summary>
        /// Previews row 0 of `favoriterings`. It passes column 1 first, column 0 second and column
        /// 2 third to `previewring`, turning null cells into "".
        /// </summary>
        private string __main_p1_click()
        {
            string var__main_r = "";
            string var__main_n = "";
            string var__main_f = "";

            try
            {
                var__main_r = ((string[,])var__main_favoriterings)[0, 1];
                var__main_n = ((string[,])var__main_favoriterings)[0, 0];
                var__main_f = ((string[,])var__main_favoriterings)[0, 2];
                __main_previewring(var__main_r == null ? "" : var__main_r, var__main_n == null ? "" : var__main_n, var__main_f == null ? "" : var__main_f);
                return "";
            }
            catch (Exception e1)
            {
                ShowError(e1, "__main_p1_click");
                return "";
            }
        }

        /// <summary>
        /// Opens the edit panel for one entry. `var__main_s` goes to `resetcolnames` to build the
        /// table columns, `var__main_f` goes into the `tone` box and `var__main_n` into `textbox8`.
        /// </summary>
        private string __main_edit(string var__main_s, string var__main_n, string var__main_f)
        {
            string var__main_i = "";
            string var__main_c = "";
            string ret_val;

            try
            {
                __main_leftmenu.Text = "Save";
                __main_leftmenu.Enabled = true;
                __main_rightmenu.Text = "Cancel";
                // Repainting and pumping messages here lets the new menu captions appear before
                // the layout work below.
                __main_form1.Refresh();
                System.Windows.Forms.Application.DoEvents();
                var__main_c = "4";
                __main_editpanel.Left = 0;
                __main_editpanel.Top = 0;
                __main_editpanel.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                __main_editpanel.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52;
                // Screens wider than 400 pixels lose another 52 pixels of panel height, 104 in
                // total.
                if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > 400)
                {
                    __main_editpanel.Height = __main_editpanel.Height - 52;
                }
                // This is the gap between the three top buttons once both margins are taken out.
                // For a 240-wide panel with 40-wide buttons, (240 - (120 + 8)) / 2 = 56. The
                // buttons then run 4–44, 100–140 and 196–236, leaving 4 pixels on the right as
                // well.
                var__main_i = ((__main_editpanel.Width - (__main_editmoveleft.Width + __main_editmoveright.Width + __main_editdelete.Width + (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)) + (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)))) / 2d).ToString(cul);
                __main_editmoveleft.Left = (int)((var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_editmoveleft.Top = 2;
                __main_editdelete.Top = __main_editmoveleft.Top;
                __main_editdelete.Left = (int)(__main_editmoveleft.Left + __main_editmoveleft.Width + (var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_editmoveright.Top = __main_editmoveleft.Top;
                __main_editmoveright.Left = (int)(__main_editdelete.Left + __main_editdelete.Width + (var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_table1.Width = (int)(__main_editpanel.Width - 2d * (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_table1.Top = __main_editmoveleft.Top + __main_editmoveleft.Height;
                __main_table1.Left = (int)((var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                // The grid is one preview-label height plus 18 pixels tall, enough for the single
                // row that holds the script cells.
                __main_table1.Height = __main_previewlabel.Height + 18;
                __main_table1.ColumnHeadersVisible = false;
                // An ARGB value of -16777216 is 0xFF000000, which is opaque black grid lines.
                __main_table1.GridLineColor = System.Drawing.Color.FromArgb(-16777216);
                // This must run before the column selection near the end of this method, which
                // looks up the column named "0" that it creates.
                __main_resetcolnames(var__main_s);
                __main_adda.Left = (int)((var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_adda.Top = __main_table1.Top + __main_table1.Height + 2;
                __main_addp.Left = (int)((var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_addp.Top = __main_adda.Top + __main_adda.Height;
                __main_addv.Left = (int)((var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_addv.Top = __main_addp.Top + __main_addp.Height;
                __main_addw.Left = (int)((var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_addw.Top = __main_addv.Top + __main_addv.Height;
                // The second column of add buttons starts 4 pixels right of the screen midpoint
                // and lines up row by row with `adda`, `addp` and `addv`.
                __main_addf.Left = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2d + (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_addf.Top = __main_adda.Top;
                __main_addc.Left = __main_addf.Left;
                __main_addc.Top = __main_addp.Top;
                __main_addr.Left = __main_addf.Left;
                __main_addr.Top = __main_addv.Top;
                // Each of labels 12–18 sits directly right of its add button, on the same row.
                __main_label12.Top = __main_adda.Top;
                __main_label12.Left = __main_adda.Left + __main_adda.Width;
                __main_label13.Top = __main_addp.Top;
                __main_label13.Left = __main_addp.Left + __main_addp.Width;
                __main_label14.Top = __main_addv.Top;
                __main_label14.Left = __main_addv.Left + __main_addv.Width;
                __main_label15.Top = __main_addw.Top;
                __main_label15.Left = __main_addw.Left + __main_addw.Width;
                __main_label16.Top = __main_addf.Top;
                __main_label16.Left = __main_addf.Left + __main_addf.Width;
                __main_label17.Top = __main_addc.Top;
                __main_label17.Left = __main_addc.Left + __main_addc.Width;
                __main_label18.Top = __main_addr.Top;
                __main_label18.Left = __main_addr.Left + __main_addr.Width;
                __main_addvaluev.Top = __main_addv.Top;
                // The `v` and `w` value boxes are right-aligned 4 pixels short of the screen
                // midpoint. The `f` and `c` boxes below are right-aligned 4 pixels short of the
                // right edge.
                __main_addvaluev.Left = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2d - __main_addvaluev.Width - (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_addvaluew.Top = __main_addw.Top;
                __main_addvaluew.Left = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2d - __main_addvaluew.Width - (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_addvaluef.Top = __main_addf.Top;
                __main_addvaluef.Left = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - __main_addvaluef.Width - (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_addvaluec.Top = __main_addc.Top;
                __main_addvaluec.Left = (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - __main_addvaluec.Width - (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_label19.Left = (int)((var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_label19.Top = (int)(__main_addw.Top + __main_addw.Height + (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_browse.Top = __main_label19.Top;
                // `browse` is right-aligned on the `label19` row, and `tone` fills the width left
                // between `label19` and `browse`, minus one margin.
                __main_browse.Left = (int)(__main_editpanel.Width - __main_browse.Width - (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_tone.Left = __main_label19.Left + __main_label19.Width;
                __main_tone.Top = __main_label19.Top;
                __main_tone.Width = (int)(__main_editpanel.Width - __main_tone.Left - (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)) - __main_browse.Width);
                __main_tone.Text = var__main_f;
                // The preview button sits 4 pixels above the panel bottom. Its right edge is 2
                // pixels left of centre, so `shortcut`, placed 4 pixels after it, starts 2 pixels
                // right of centre.
                __main_editpreview.Top = (int)(__main_editpanel.Height - (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)) - __main_editpreview.Height);
                __main_editpreview.Left = (int)(__main_editpanel.Width / 2d - __main_editpreview.Width - (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)) / 2d);
                // The preview button gets a new Bitmap made from `p1`'s image, passed through
                // `Other.GetBitmapFromString`.
                __main_editpreview.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_p1.MyBitmap));
                __main_shortcut.Top = __main_editpreview.Top;
                __main_shortcut.Left = (int)(__main_editpreview.Left + __main_editpreview.Width + (var__main_c == "" ? 0d : double.Parse(var__main_c, cul)));
                __main_editpanel.Visible = true;
                __main_editpanel.BringToFront();
                __main_table1.Focus();
                // Count is compared against 1 so that an empty script, which has no columns, skips
                // the selection; column "0" exists only when resetcolnames produced at least one
                // column.
                if (__main_table1.dataTable.Columns.Count >= 1d)
                {
                    __main_table1.CurrentCell = new System.Windows.Forms.DataGridCell(0, __main_table1.dataTable.Columns["0"].Ordinal);
                }
                // Stored here so that `save` can later pre-fill its name box from `textbox8`.
                __main_textbox8.Text = var__main_n;
                ret_val = "";
            }
            catch (Exception e1)
            {
                ShowError(e1, "__main_edit");
                ret_val = "";
            }
            return ret_val;
        }

        /// <summary>
        /// Plays `var__main_s` while `labelp` is shown on the preview panel. An empty string gives
        /// a one-second pause instead of sound.
        /// </summary>
        private string __main_preplay(string var__main_s)
        {
            string ret_v;

            try
            {
                // Does nothing when the preview panel is hidden, by comparing the lower-cased text
                // of `Visible` with "false".
                if (__main_previewpanel.Visible.ToString(cul).ToLower(cul) == "false")
                {
                    ret_v = "";
                }
                else {
                    __main_labelp.Visible = true;
                    __main_previewpanel.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    // With no sound to play, the 1000 ms sleep keeps `labelp` visible for a fixed
                    // time.
                    if (LCompareEqual(var__main_s, ""))
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        // Set before playback starts and reset to "false" at the end of the normal
                        // path, so other handlers can see that a sound is under way.
                        var__main_soundplaying = "true";
                        __main_fmod.Play(var__main_s);
                        // Volume is applied only after `Play` and only when `playvolume` is
                        // non-empty. Otherwise the player keeps its current volume.
                        if (!LCompareEqual(var__main_playvolume, "")) {__main_fmod.Volume = (int)((var__main_playvolume == "" ? 0d : double.Parse(var__main_playvolume, cul)));}
                        // Waits until the position reaches `Length1`, pumping messages on each
                        // pass so the form stays responsive and other handlers can set
                        // `stoppreview`.
                        while (__main_fmod.Position < __main_fmod.Length1)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            // `stoppreview` is read here but not cleared, so while it stays "true"
                            // each later call stops at the first pass of this loop.
                            if (LCompareEqual(var__main_stoppreview, "true"))
                            {
                                __main_fmod.Stop1();
                                break;
                            }
                        }
                        System.Windows.Forms.Application.DoEvents();
                        // Adds a half-second pause after playback ends or is stopped, before
                        // `labelp` is hidden.
                        System.Threading.Thread.Sleep(500);
                    }
                    __main_labelp.Visible = false;
                    __main_previewpanel.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    var__main_soundplaying = "false";
                    ret_v = "";
                }
            }
            catch (Exception e1)
            {
                ShowError(e1, "__main_preplay");
                ret_v = "";
            }
            return ret_v;
        }

        /// <summary>
        /// Places five rows, each holding a wide `qs` button and two square buttons (`p` and `e`),
        /// with equal vertical gaps. It then copies the row-1 images into rows 2–5.
        /// </summary>
        private string __main_form1_show()
        {
            string var__main_h = "";
            string var__main_w = "";
            string var__main_i = "";
            string var__main_r = "";
            string ret_v;

            try
            {
                // Disables `inputPanel` before the layout below.
                inputPanel.Enabled = false;
                var__main_i = "4";
                // `h` is one of six equal vertical gaps around five rows. For a 320-high screen
                // with 30-high buttons, (320 - 52 - 150) / 6 ≈ 19.67.
                var__main_h = ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52d - 5d * __main_qs1.Height) / 6d).ToString(cul);
                // `r` is the `qs` width: screen width minus two squares and three margins. On a
                // 240-wide screen with 30-high buttons, 240 - 60 - 12 = 168.
                var__main_r = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 2d * __main_qs1.Height - 3d * (var__main_i == "" ? 0d : double.Parse(var__main_i, cul))).ToString(cul);
                // The square buttons take their width from the `qs1` height.
                var__main_w = __main_qs1.Height.ToString(cul);
                __main_qs1.Width = (int)((var__main_r == "" ? 0d : double.Parse(var__main_r, cul)));
                __main_qs2.Width = (int)((var__main_r == "" ? 0d : double.Parse(var__main_r, cul)));
                __main_qs3.Width = (int)((var__main_r == "" ? 0d : double.Parse(var__main_r, cul)));
                __main_qs4.Width = (int)((var__main_r == "" ? 0d : double.Parse(var__main_r, cul)));
                __main_qs5.Width = (int)((var__main_r == "" ? 0d : double.Parse(var__main_r, cul)));
                __main_e1.Width = (int)((var__main_w == "" ? 0d : double.Parse(var__main_w, cul)));
                __main_e2.Width = (int)((var__main_w == "" ? 0d : double.Parse(var__main_w, cul)));
                __main_e3.Width = (int)((var__main_w == "" ? 0d : double.Parse(var__main_w, cul)));
                __main_e4.Width = (int)((var__main_w == "" ? 0d : double.Parse(var__main_w, cul)));
                __main_e5.Width = (int)((var__main_w == "" ? 0d : double.Parse(var__main_w, cul)));
                __main_p1.Width = (int)((var__main_w == "" ? 0d : double.Parse(var__main_w, cul)));
                __main_p2.Width = (int)((var__main_w == "" ? 0d : double.Parse(var__main_w, cul)));
                __main_p3.Width = (int)((var__main_w == "" ? 0d : double.Parse(var__main_w, cul)));
                __main_p4.Width = (int)((var__main_w == "" ? 0d : double.Parse(var__main_w, cul)));
                __main_p5.Width = (int)((var__main_w == "" ? 0d : double.Parse(var__main_w, cul)));
                __main_qs1.Left = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_qs2.Left = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_qs3.Left = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_qs4.Left = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_qs5.Left = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                // Reads `qs1.Width`, so it depends on the width being set above. In the 240-wide
                // example, `p` starts at 8 + 168 = 176.
                __main_p1.Left = (int)((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)) * 2d + __main_qs1.Width);
                __main_p2.Left = __main_p1.Left;
                __main_p3.Left = __main_p1.Left;
                __main_p4.Left = __main_p1.Left;
                __main_p5.Left = __main_p1.Left;
                // With the example numbers, `e` starts at 176 + 30 + 4 = 210 and ends at 240. In
                // general its right edge meets the screen edge, with no right margin.
                __main_e1.Left = (int)(__main_p1.Left + __main_p1.Width + (var__main_i == "" ? 0d : double.Parse(var__main_i, cul)));
                __main_e2.Left = __main_e1.Left;
                __main_e3.Left = __main_e1.Left;
                __main_e4.Left = __main_e1.Left;
                __main_e5.Left = __main_e1.Left;
                __main_qs1.Top = (int)((var__main_h == "" ? 0d : double.Parse(var__main_h, cul)));
                __main_e1.Top = __main_qs1.Top;
                __main_p1.Top = __main_e1.Top;
                // Row k starts at k gaps plus (k - 1) button heights. With h ≈ 19.67 and height
                // 30, row 2 starts at (int)(39.33 + 30) = 69.
                __main_qs2.Top = (int)(2d * (var__main_h == "" ? 0d : double.Parse(var__main_h, cul)) + 1d * __main_qs1.Height);
                __main_qs3.Top = (int)(3d * (var__main_h == "" ? 0d : double.Parse(var__main_h, cul)) + 2d * __main_qs1.Height);
                __main_qs4.Top = (int)(4d * (var__main_h == "" ? 0d : double.Parse(var__main_h, cul)) + 3d * __main_qs1.Height);
                __main_qs5.Top = (int)(5d * (var__main_h == "" ? 0d : double.Parse(var__main_h, cul)) + 4d * __main_qs1.Height);
                __main_e2.Top = __main_qs2.Top;
                __main_p2.Top = __main_e2.Top;
                __main_e3.Top = __main_qs3.Top;
                __main_p3.Top = __main_e3.Top;
                __main_e4.Top = __main_qs4.Top;
                __main_p4.Top = __main_e4.Top;
                __main_e5.Top = __main_qs5.Top;
                __main_p5.Top = __main_e5.Top;
                // Only the row-1 controls need an image of their own. Each later row gets a new
                // Bitmap built from the row-1 image of the same kind.
                __main_qs2.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_qs1.MyBitmap));
                __main_qs3.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_qs1.MyBitmap));
                __main_qs4.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_qs1.MyBitmap));
                __main_qs5.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_qs1.MyBitmap));
                __main_e2.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_e1.MyBitmap));
                __main_e3.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_e1.MyBitmap));
                __main_e4.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_e1.MyBitmap));
                __main_e5.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_e1.MyBitmap));
                __main_p2.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_p1.MyBitmap));
                __main_p3.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_p1.MyBitmap));
                __main_p4.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_p1.MyBitmap));
                __main_p5.MyBitmap = this.Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_p1.MyBitmap));
                ret_v = "";
            }
            catch (Exception e1)
            {
                ShowError(e1, "__main_form1_show");
                ret_v = "";
            }
            return ret_v;
        }

        /// <summary>
        /// Deletes the table column under the current cell. It then rebuilds the script from the
        /// columns that remain and regenerates the table. Finally it puts the cursor back at the
        /// same display position, or at the new last column.
        /// </summary>
        private string __main_editdelete_click()
        {
            string var__main_c = "";
            string var__main_n = "";
            string var__main_i = "";
            string ret_val;
            double var__main_x;
            double var__main_x_finish;

            try
            {
                // Records the data-table ordinal of the column shown at the current display
                // position, found through its mapping name, before that column is removed.
                var__main_i = __main_table1.dataTable.Columns[__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName].Ordinal.ToString(cul);
                __main_table1.RemoveCol(__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName);
                // Clamps the position when the last column was deleted. With three columns and
                // index 2 deleted, two remain, so 2 > 1 and `i` becomes 1.
                if ((var__main_i == "" ? 0d : double.Parse(var__main_i, cul)) > __main_table1.dataTable.Columns.Count - 1d)
                {
                    var__main_i = (__main_table1.dataTable.Columns.Count - 1d).ToString(cul);
                }
                var__main_c = "";
                var__main_n = "0";
                // When no columns remain, `finish` is -1 and the loop does not run, so `c` stays
                // "" and `resetcolnames` receives an empty script.
                var__main_x_finish = __main_table1.dataTable.Columns.Count - 1d;
                var__main_x = double.Parse(var__main_n, cul);
                while (var__main_x <= var__main_x_finish)
                {
                    // Rebuilds the script by concatenating row 0 of every remaining column in
                    // display order; resetcolnames then regenerates the columns from it, so column
                    // names are renumbered from "0" again after the delete.
                    var__main_c += (string)__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[(int)(var__main_n == "" ? 0d : double.Parse(var__main_n, cul))].MappingName, 0, true);
                    double _n = var__main_x = var__main_x + 1d;
                    var__main_n = _n.ToString(cul);
                }
                __main_resetcolnames(var__main_c);
                __main_table1.Focus();
                // Selects the column named "0" first. When a column is left, the next assignment
                // replaces this selection with the column at the clamped position `i`.
                if (__main_table1.dataTable.Columns.Count.ToString(cul) != "0")
                {
                    __main_table1.CurrentCell = new System.Windows.Forms.DataGridCell(0, __main_table1.dataTable.Columns["0"].Ordinal);
                }
                if (__main_table1.dataTable.Columns.Count.ToString(cul) != "0")
                {
                    // `i` indexes the display order of the rebuilt table. After deleting the first
                    // of three columns, the cursor lands on position 0, which now holds the former
                    // second column.
                    __main_table1.CurrentCell = new System.Windows.Forms.DataGridCell(0, __main_table1.dataTable.Columns[__main_table1.TableStyles[0].GridColumnStyles[(int)(var__main_i == "" ? 0d : double.Parse(var__main_i, cul))].MappingName].Ordinal);
                }
                __main_table1.Focus();
                ret_val = "";
            }
            catch (Exception e1)
            {
                ShowError(e1, "__main_editdelete_click");
                ret_val = "";
            }
            return ret_val;
        }


}
}
