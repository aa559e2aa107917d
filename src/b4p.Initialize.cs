/*
 * Builds one form's whole interface and fills two name-keyed registries: htSubs maps lowercase
 * handler names to delegates, and htControls maps control names to the control and dialog objects.
 * The single method initialize first registers every handler. It then builds the form, three
 * hidden panels, two file dialogs, the buttons, text boxes, labels, table and list box, and
 * finally two menus. Each control gets its position, colours, font and image set, has AddEvents
 * called, is added to its parent's Controls and is registered under its name. Order matters: the
 * form must exist before anything is added to it, each panel before its children, and the form's
 * key must be registered before the menus attach to it by that string. Controls placed on the
 * panels appear only when other code makes their panel visible.
 */
using System.Drawing;
using System.Windows.Forms;
using Dbasic.EnhancedControls;


namespace Dbasic
{
    public partial class b4p
    {
 #region Auto-generated code

        /// <summary>
        /// Registers each handler under its lowercase name, so code that dispatches by name finds
        /// it here. The key string must match the method name as written, and each key appears only
        /// once.
        /// </summary>
        private void initialize()
        {
            // Registration runs before the first control is created, so htSubs is complete before
            // any AddEvents call further down. Click keys are the control's htControls key plus
            // "_click", so "__main_addf" gives "__main_addf_click". A renamed control needs its
            // key here renamed in step.
            htSubs.Add("__main_addf_click",new del0(__main_addf_click));

            // editpreview, shortcut and browse live on the edit panel, yet their keys sit among
            // the others here. The order of Add calls in this list has no link to the order in
            // which controls are built below.
            htSubs.Add("__main_editpreview_click",new del0(__main_editpreview_click));

            // Wrapping in del1 rather than del0 means __main_preflash must have the signature del1
            // declares. C# rejects a delegate creation whose method does not match, so changing a
            // handler's parameters means changing the delegate type on its registration too.
            htSubs.Add("__main_preflash",new del1(__main_preflash));

            // handlecommandline, savesettings, getsettings, changetovga and app_start match no
            // control created in this method, so no "_click" naming rule ties them to a control.
            htSubs.Add("__main_handlecommandline",new del0(__main_handlecommandline));

            htSubs.Add("__main_shortcut_click",new del0(__main_shortcut_click));

            // previbrate, preplay, prevolume, prewait and preflash all use del1, while preactivate
            // uses del0, so the pre-prefixed handlers do not all share one signature.
            htSubs.Add("__main_previbrate",new del1(__main_previbrate));

            htSubs.Add("__main_savesettings",new del0(__main_savesettings));

            htSubs.Add("__main_leftmenu_click",new del0(__main_leftmenu_click));

            htSubs.Add("__main_editmoveright_click",new del0(__main_editmoveright_click));

            htSubs.Add("__main_addw_click",new del0(__main_addw_click));

            // qs1 to qs5 each have their own click key. The five buttons they belong to are built
            // near the end of this method.
            htSubs.Add("__main_qs1_click",new del0(__main_qs1_click));

            htSubs.Add("__main_browse_click",new del0(__main_browse_click));

            // previewring and edit use del3 and applyring uses del2. These are the only
            // registrations that are neither del0 nor del1, so their handlers take parameter lists
            // unlike the click handlers.
            htSubs.Add("__main_previewring",new del3(__main_previewring));

            htSubs.Add("__main_editdelete_click",new del0(__main_editdelete_click));

            // The key is the form's name plus "_show" rather than "_click", following the same
            // name-based pattern as the click keys.
            htSubs.Add("__main_form1_show",new del0(__main_form1_show));

            htSubs.Add("__main_preplay",new del1(__main_preplay));

            htSubs.Add("__main_edit",new del3(__main_edit));

            // p1 to p5 and e1 to e5 all get click keys, although only p1 and e1 receive a bitmap
            // below.
            htSubs.Add("__main_p1_click",new del0(__main_p1_click));

            // save and savenewscript are registered, but no control in this method is named after
            // them.
            htSubs.Add("__main_save",new del0(__main_save));

            htSubs.Add("__main_addp_click",new del0(__main_addp_click));

            htSubs.Add("__main_applyring",new del2(__main_applyring));

            htSubs.Add("__main_savenewscript",new del0(__main_savenewscript));

            // preactivate is registered with del0, unlike the other pre-prefixed handlers that use
            // del1.
            htSubs.Add("__main_preactivate",new del0(__main_preactivate));

            htSubs.Add("__main_e2_click",new del0(__main_e2_click));

            htSubs.Add("__main_e4_click",new del0(__main_e4_click));

            // The rightmenu and leftmenu handlers are registered here, while the menus themselves
            // are created last in the method.
            htSubs.Add("__main_rightmenu_click",new del0(__main_rightmenu_click));

            // resetcolnames takes del1's parameter list, the same as the pre-prefixed handlers.
            htSubs.Add("__main_resetcolnames",new del1(__main_resetcolnames));

            htSubs.Add("__main_prevolume",new del1(__main_prevolume));

            htSubs.Add("__main_prewait",new del1(__main_prewait));

            htSubs.Add("__main_e1_click",new del0(__main_e1_click));

            htSubs.Add("__main_qs4_click",new del0(__main_qs4_click));

            htSubs.Add("__main_qs2_click",new del0(__main_qs2_click));

            htSubs.Add("__main_e5_click",new del0(__main_e5_click));

            htSubs.Add("__main_p2_click",new del0(__main_p2_click));

            htSubs.Add("__main_p4_click",new del0(__main_p4_click));

            htSubs.Add("__main_editmoveleft_click",new del0(__main_editmoveleft_click));

            // getsettings pairs with savesettings above. Neither is bound to a control in this
            // method.
            htSubs.Add("__main_getsettings",new del0(__main_getsettings));

            htSubs.Add("__main_addr_click",new del0(__main_addr_click));

            htSubs.Add("__main_e3_click",new del0(__main_e3_click));

            htSubs.Add("__main_addc_click",new del0(__main_addc_click));

            htSubs.Add("__main_addv_click",new del0(__main_addv_click));

            htSubs.Add("__main_qs3_click",new del0(__main_qs3_click));

            // changetovga is a del0 handler with no matching control here.
            htSubs.Add("__main_changetovga",new del0(__main_changetovga));

            htSubs.Add("__main_p5_click",new del0(__main_p5_click));

            // app_start is keyed without a control name, like handlecommandline.
            htSubs.Add("__main_app_start",new del0(__main_app_start));

            htSubs.Add("__main_adda_click",new del0(__main_adda_click));

            htSubs.Add("__main_qs5_click",new del0(__main_qs5_click));

            // This is the last registration. The label image buttons, text boxes, table, list box
            // and panels get AddEvents below but have no key in this list.
            htSubs.Add("__main_p3_click",new del0(__main_p3_click));

            // The form is created and registered first because every control below is added to it,
            // directly or through a panel.
            __main_form1 = new CEnhancedForm(this);
            // The name string must equal the key used in htControls. The menus further down attach
            // to the form by this same string.
            __main_form1.name="__main_form1";
            __main_form1.Text="Form1";
            // -1 is ARGB 0xFFFFFFFF, opaque white. This is the background used by the form, the
            // panels, the labels and the text boxes.
            __main_form1.BackColor=Color.FromArgb(-1);
            // The form's drawing surface is painted in the back colour before any control is
            // added. Changing BackColor later does not repaint this rectangle.
            __main_form1.graphics.FillRectangle(new SolidBrush(__main_form1.BackColor),0,0,__main_form1.Width,__main_form1.Height);

            // AddEvents is called before the form goes into htControls, so its events are wired
            // before it can be looked up by name.
            __main_form1.AddEvents();
            // Registering under this exact key before the menus are built keeps the string later
            // passed to AddToObject matched to an entry in htControls.
            htControls.Add("__main_form1",__main_form1);


            // The preview panel is hidden at start. Its children below are placed relative to the
            // panel, not the form, so they move and hide with it.
            __main_previewpanel = new CEnhancedPanel(this);
            // Each control follows one sequence: create it with this, set name, geometry, colours,
            // Enabled and Visible, call AddEvents, add it to the parent's Controls, then register
            // it in htControls. Copying a block keeps that sequence when another control is added.
            __main_previewpanel.name="__main_previewpanel";
            // Left 5, Top 25, Width 230 and Height 235 give the form box x 5 to 235, y 25 to 260.
            // Children are offset by (5, 25), so labelc at Left 180 appears at form x 185.
            __main_previewpanel.Left=5;
            __main_previewpanel.Top=25;
            __main_previewpanel.Width=230;
            __main_previewpanel.Height=235;
            __main_previewpanel.BackColor=Color.FromArgb(-1);
            // Enabled stays true while the panel is hidden, so showing it needs only Visible set
            // to true.
            __main_previewpanel.Enabled=true;
            __main_previewpanel.Visible=false;

            __main_previewpanel.AddEvents();
            // Adding to the form's Controls is what places the panel on screen. Entering it in
            // htControls alone would leave it and every child undrawn.
            __main_form1.Controls.Add(__main_previewpanel);
            htControls.Add("__main_previewpanel",__main_previewpanel);


            // labelc is the rightmost of a row of step icons on the preview panel. labelw, labelp,
            // labelv, labelf and labelr follow it at 30-pixel steps to the left.
            __main_labelc = new CEnhancedImageButton(this);
            __main_labelc.name="__main_labelc";
            // Left 180 plus Width 30 ends at x 210, leaving 20 pixels before the edge of the
            // 230-wide panel.
            __main_labelc.Left=180;
            __main_labelc.Top=30;
            __main_labelc.Width=30;
            __main_labelc.Height=30;
            // Text is empty on every icon button, so only the bitmap tells one from another.
            __main_labelc.Text="";
            // -2830136 is ARGB 0xFFD4D0C8, a light grey. Every image button and the browse button
            // use it as their background.
            __main_labelc.BackColor=Color.FromArgb(-2830136);
             // -16777216 is ARGB 0xFF000000, opaque black. All controls here use it as their text
             // colour.
             __main_labelc.ForeColor=Color.FromArgb(-16777216);
            // The mode is passed as a string, so a misspelt value is not caught at compile time.
            // The small icon buttons centre their bitmap, while the large menu buttons further
            // down stretch theirs.
            __main_labelc.imageMode="cCenterImage";
            // Transparent is set true on every image button in this method, paired with the opaque
            // grey BackColor. A new image button should set both the same way to match.
            __main_labelc.Transparent=true;
            __main_labelc.Enabled=true;
            __main_labelc.Visible=true;
            // The bitmap is loaded by its embedded-resource name. Renaming or moving the .bmp file
            // breaks this lookup.
            __main_labelc.MyBitmap=this.Other.GetBitmapFromResource("b4p.c.bmp");
            // A new Font is built from the current font's name and style, with only the size
            // changed to 7 points. The icon buttons use 7. The "+" buttons, browse, the tone box,
            // the table and the qs buttons use 8, and most other controls use 9.
            __main_labelc.Font=new Font(__main_labelc.Font.Name, 7f, __main_labelc.Font.Style);

            __main_labelc.AddEvents();
            // labelc goes into the preview panel, not the form, so its coordinates are relative to
            // the panel.
            __main_previewpanel.Controls.Add(__main_labelc);
            htControls.Add("__main_labelc",__main_labelc);


            // The edit panel holds the step table, the add buttons, the value boxes, the tone
            // picker and the shortcut button. It starts hidden, like the other panels.
            __main_editpanel = new CEnhancedPanel(this);
            // At Left 0, Top 45 and 225 by 250, the panel spans form y 45 to 295. It overlaps the
            // preview panel (y 25 to 260) and the save panel, so which of them is made visible
            // decides what shows in that area.
            __main_editpanel.name="__main_editpanel";
            __main_editpanel.Left=0;
            __main_editpanel.Top=45;
            __main_editpanel.Width=225;
            __main_editpanel.Height=250;
            __main_editpanel.BackColor=Color.FromArgb(-1);
            __main_editpanel.Enabled=true;
            __main_editpanel.Visible=false;

            __main_editpanel.AddEvents();
            __main_form1.Controls.Add(__main_editpanel);
            htControls.Add("__main_editpanel",__main_editpanel);


            // Both file dialogs accept any file type, so the chosen file is not checked by
            // extension here.
            __main_savedialog1 = new SaveFileDialog();
            // Filter must consist of "label|pattern" pairs. FileDialog.Filter throws
            // ArgumentException on a string that breaks this form, so a bad edit here fails at
            // this line during startup.
            __main_savedialog1.Filter="All Files|*.*";

            // The dialogs are registered by name but are never added to a Controls collection and
            // get no AddEvents. They are reachable only through their fields and htControls.
            htControls.Add("__main_savedialog1",__main_savedialog1);


            // shortcut and editpreview are the two 30-pixel squares near the bottom of the edit
            // panel.
            __main_shortcut = new CEnhancedImageButton(this);
            __main_shortcut.name="__main_shortcut";
            // Left 140, Top 225 in panel coordinates is form y 270 (45 + 225). editpreview spans x
            // 130 to 160, y 215 to 245, and this button spans x 140 to 170, y 225 to 255, so the
            // two overlap in a 20 by 20 square.
            __main_shortcut.Left=140;
            __main_shortcut.Top=225;
            __main_shortcut.Width=30;
            __main_shortcut.Height=30;
            __main_shortcut.Text="";
            __main_shortcut.BackColor=Color.FromArgb(-2830136);
             __main_shortcut.ForeColor=Color.FromArgb(-16777216);
            __main_shortcut.imageMode="cCenterImage";
            __main_shortcut.Transparent=true;
            __main_shortcut.Enabled=true;
            __main_shortcut.Visible=true;
            __main_shortcut.MyBitmap=this.Other.GetBitmapFromResource("b4p.shortcut.bmp");
            // A 9-point font is set even though Text is empty, the same as on the larger image
            // buttons.
            __main_shortcut.Font=new Font(__main_shortcut.Font.Name, 9f, __main_shortcut.Font.Style);

            __main_shortcut.AddEvents();
            __main_editpanel.Controls.Add(__main_shortcut);
            htControls.Add("__main_shortcut",__main_shortcut);


            // Top=-10 puts the top ten pixels of the save panel above the form's client area. Its
            // children are placed from the panel's own top, so the first label at Top=0 is partly
            // clipped.
            __main_savepanel = new CEnhancedPanel(this);
            __main_savepanel.name="__main_savepanel";
            // Left 60 with Width 225 puts the right edge at form x 285. Top -10 with Height 260
            // ends at form y 250.
            __main_savepanel.Left=60;
            __main_savepanel.Top=-10;
            __main_savepanel.Width=225;
            __main_savepanel.Height=260;
            __main_savepanel.BackColor=Color.FromArgb(-1);
            __main_savepanel.Enabled=true;
            // All three panels start hidden. At start the form therefore shows only the controls
            // added to it directly, which are the e, p and qs buttons, plus the two menus.
            __main_savepanel.Visible=false;

            __main_savepanel.AddEvents();
            __main_form1.Controls.Add(__main_savepanel);
            htControls.Add("__main_savepanel",__main_savepanel);


            __main_textbox7 = new CEnhancedTextBox(this);
            __main_textbox7.name="__main_textbox7";
            __main_textbox7.Left=0;
            // Top 120 is directly below label21 (Top 100, Height 20), so the prompt and the name
            // box stack with no gap.
            __main_textbox7.Top=120;
            // Width 75 is much narrower than the 225-wide labels above it.
            __main_textbox7.Width=75;
            __main_textbox7.Height=22;
            // The placeholder text stays in the box until other code replaces it.
            __main_textbox7.Text="TextBox7";
            __main_textbox7.BackColor=Color.FromArgb(-1);
            __main_textbox7.ForeColor=Color.FromArgb(-16777216);
            __main_textbox7.Enabled=true;
            __main_textbox7.Visible=true;
            __main_textbox7.Font=new Font(__main_textbox7.Font.Name, 9f, __main_textbox7.Font.Style);
            // multiline false keeps this a single-line box at the 22-pixel height set above.
            __main_textbox7.multiline=false;

            __main_textbox7.AddEvents();
            // Added to the save panel, so it hides and shows with that panel.
            __main_savepanel.Controls.Add(__main_textbox7);
            htControls.Add("__main_textbox7",__main_textbox7);


            __main_label21 = new CEnhancedLabel(this);
            __main_label21.name="__main_label21";
            __main_label21.Left=0;
            __main_label21.Top=100;
            __main_label21.Width=225;
            __main_label21.Height=20;
            // The trailing space is part of the string shown.
            __main_label21.Text="Name your new Script: ";
            __main_label21.BackColor=Color.FromArgb(-1);
            __main_label21.ForeColor=Color.FromArgb(-16777216);
            __main_label21.Enabled=true;
            __main_label21.Visible=true;
            __main_label21.Font=new Font(__main_label21.Font.Name, 9f, __main_label21.Font.Style);

            // The labels never get AddEvents, so they raise no events of their own.
            __main_savepanel.Controls.Add(__main_label21);
            htControls.Add("__main_label21",__main_label21);


            // The list box fills the save panel's full width of 225 pixels, from panel y 20 to 70.
            __main_listbox1 = new CEnhancedListBox(this);
            __main_listbox1.name="__main_listbox1";
            __main_listbox1.Left=0;
            // Top 20 is directly under label20 (Top 0, Height 20). With the panel at Top -10, the
            // list box starts at form y 10 (-10 + 20).
            __main_listbox1.Top=20;
            __main_listbox1.Width=225;
            __main_listbox1.Height=50;
            __main_listbox1.Text="";
            __main_listbox1.BackColor=Color.FromArgb(-1);
            __main_listbox1.ForeColor=Color.FromArgb(-16777216);
            __main_listbox1.Enabled=true;
            __main_listbox1.Visible=true;
            __main_listbox1.Font=new Font(__main_listbox1.Font.Name, 9f, __main_listbox1.Font.Style);

            // Unlike the other controls, the list box is added to its parent and to htControls
            // before AddEvents is called.
            __main_savepanel.Controls.Add(__main_listbox1);
            htControls.Add("__main_listbox1",__main_listbox1);

            __main_listbox1.AddEvents();

            __main_label20 = new CEnhancedLabel(this);
            __main_label20.name="__main_label20";
            __main_label20.Left=0;
            __main_label20.Top=0;
            __main_label20.Width=225;
            __main_label20.Height=20;
            // This text carries the same trailing space as label21's.
            __main_label20.Text="Choose a position for your new Script: ";
            __main_label20.BackColor=Color.FromArgb(-1);
            __main_label20.ForeColor=Color.FromArgb(-16777216);
            __main_label20.Enabled=true;
            __main_label20.Visible=true;
            __main_label20.Font=new Font(__main_label20.Font.Name, 9f, __main_label20.Font.Style);

            __main_savepanel.Controls.Add(__main_label20);
            htControls.Add("__main_label20",__main_label20);


            __main_textbox8 = new CEnhancedTextBox(this);
            __main_textbox8.name="__main_textbox8";
            // Left 20, Top 20 overlaps table1 (x 10 to 90, y 20 to 45) across x 20 to 90, y 20 to
            // 42, so if this box is shown it covers most of the table.
            __main_textbox8.Left=20;
            __main_textbox8.Top=20;
            __main_textbox8.Width=75;
            __main_textbox8.Height=22;
            __main_textbox8.Text="TextBox8";
            __main_textbox8.BackColor=Color.FromArgb(-1);
            __main_textbox8.ForeColor=Color.FromArgb(-16777216);
            __main_textbox8.Enabled=true;
            // This text box is created hidden inside the edit panel. It is shown only if other
            // code sets Visible.
            __main_textbox8.Visible=false;
            __main_textbox8.Font=new Font(__main_textbox8.Font.Name, 9f, __main_textbox8.Font.Style);
            __main_textbox8.multiline=false;

            // AddEvents runs even though the box starts hidden, so its events are wired before it
            // is ever shown.
            __main_textbox8.AddEvents();
            __main_editpanel.Controls.Add(__main_textbox8);
            htControls.Add("__main_textbox8",__main_textbox8);


            // This dialog uses the same "All Files" filter as savedialog1, and neither dialog is
            // opened in this method.
            __main_opendialog1 = new OpenFileDialog();
            __main_opendialog1.Filter="All Files|*.*";

            htControls.Add("__main_opendialog1",__main_opendialog1);


            // editpreview sits at panel (130, 215), which is form (130, 260).
            __main_editpreview = new CEnhancedImageButton(this);
            __main_editpreview.name="__main_editpreview";
            __main_editpreview.Left=130;
            __main_editpreview.Top=215;
            __main_editpreview.Width=30;
            __main_editpreview.Height=30;
            __main_editpreview.Text="";
            __main_editpreview.BackColor=Color.FromArgb(-2830136);
             __main_editpreview.ForeColor=Color.FromArgb(-16777216);
            __main_editpreview.imageMode="cCenterImage";
            __main_editpreview.Transparent=true;
            __main_editpreview.Enabled=true;
            __main_editpreview.Visible=true;
            // No MyBitmap is assigned, unlike shortcut beside it, so this square shows only its
            // grey background until a bitmap is set.
            __main_editpreview.Font=new Font(__main_editpreview.Font.Name, 9f, __main_editpreview.Font.Style);

            __main_editpreview.AddEvents();
            __main_editpanel.Controls.Add(__main_editpreview);
            htControls.Add("__main_editpreview",__main_editpreview);


            // The tone path box sits beside the "..." browse button at the same Top (205).
            __main_tone = new CEnhancedTextBox(this);
            __main_tone.name="__main_tone";
            // label19 spans x 10 to 50, this box x 50 to 125 and browse x 150 to 170. The three
            // share one row, with a 25-pixel gap before the button.
            __main_tone.Left=50;
            __main_tone.Top=205;
            __main_tone.Width=75;
            // Height 20 matches label19 and browse, keeping the whole row at y 205 to 225.
            __main_tone.Height=20;
            // The placeholder "Tone" remains until other code replaces the text.
            __main_tone.Text="Tone";
            __main_tone.BackColor=Color.FromArgb(-1);
            __main_tone.ForeColor=Color.FromArgb(-16777216);
            __main_tone.Enabled=true;
            __main_tone.Visible=true;
            // The box uses 8 points, one size below the 9 used by its label.
            __main_tone.Font=new Font(__main_tone.Font.Name, 8f, __main_tone.Font.Style);
            __main_tone.multiline=false;

            __main_tone.AddEvents();
            __main_editpanel.Controls.Add(__main_tone);
            htControls.Add("__main_tone",__main_tone);


            // A plain CEnhancedButton, not an image button, so it sets no imageMode, Transparent
            // or bitmap and shows only its "..." text.
            __main_browse = new CEnhancedButton(this);
            __main_browse.name="__main_browse";
            __main_browse.Left=150;
            __main_browse.Top=205;
            __main_browse.Width=20;
            __main_browse.Height=20;
            __main_browse.Text="...";
            // Its grey background matches the image buttons, while the "+" buttons use white.
            __main_browse.BackColor=Color.FromArgb(-2830136);
             __main_browse.ForeColor=Color.FromArgb(-16777216);
            __main_browse.Enabled=true;
            __main_browse.Visible=true;
            __main_browse.Font=new Font(__main_browse.Font.Name, 8f, __main_browse.Font.Style);

            __main_browse.AddEvents();
            __main_editpanel.Controls.Add(__main_browse);
            htControls.Add("__main_browse",__main_browse);


            __main_label19 = new CEnhancedLabel(this);
            __main_label19.name="__main_label19";
            __main_label19.Left=10;
            __main_label19.Top=205;
            __main_label19.Width=40;
            __main_label19.Height=20;
            // The trailing space is part of the label text, as on the save panel's labels.
            __main_label19.Text="Tone: ";
            __main_label19.BackColor=Color.FromArgb(-1);
            __main_label19.ForeColor=Color.FromArgb(-16777216);
            __main_label19.Enabled=true;
            __main_label19.Visible=true;
            __main_label19.Font=new Font(__main_label19.Font.Name, 9f, __main_label19.Font.Style);

            __main_editpanel.Controls.Add(__main_label19);
            htControls.Add("__main_label19",__main_label19);


            // Default value "255". The other value boxes default to "3".
            __main_addvaluec = new CEnhancedTextBox(this);
            __main_addvaluec.name="__main_addvaluec";
            // Left 150, Top 75, 30 by 17 spans x 150 to 180, y 75 to 92. addvaluef spans x 140 to
            // 160, y 65 to 82, so the two boxes overlap by 10 by 7 pixels.
            __main_addvaluec.Left=150;
            __main_addvaluec.Top=75;
            __main_addvaluec.Width=30;
            __main_addvaluec.Height=17;
            // Three characters fit in this 30-pixel box, while the boxes holding "3" are 20 wide.
            __main_addvaluec.Text="255";
            __main_addvaluec.BackColor=Color.FromArgb(-1);
            __main_addvaluec.ForeColor=Color.FromArgb(-16777216);
            __main_addvaluec.Enabled=true;
            __main_addvaluec.Visible=true;
            // The 7-point font is the smallest used for text boxes, matching the 17-pixel height.
            __main_addvaluec.Font=new Font(__main_addvaluec.Font.Name, 7f, __main_addvaluec.Font.Style);
            __main_addvaluec.multiline=false;

            __main_addvaluec.AddEvents();
            __main_editpanel.Controls.Add(__main_addvaluec);
            htControls.Add("__main_addvaluec",__main_addvaluec);


            // The small value boxes sit close to the matching "+" buttons and may overlap their
            // labels. Moving one can cover a neighbouring control.
            __main_addvaluef = new CEnhancedTextBox(this);
            __main_addvaluef.name="__main_addvaluef";
            __main_addvaluef.Left=140;
            __main_addvaluef.Top=65;
            __main_addvaluef.Width=20;
            __main_addvaluef.Height=17;
            // The default is "3", and nothing here checks that the text is a number.
            __main_addvaluef.Text="3";
            __main_addvaluef.BackColor=Color.FromArgb(-1);
            __main_addvaluef.ForeColor=Color.FromArgb(-16777216);
            __main_addvaluef.Enabled=true;
            __main_addvaluef.Visible=true;
            __main_addvaluef.Font=new Font(__main_addvaluef.Font.Name, 7f, __main_addvaluef.Font.Style);
            __main_addvaluef.multiline=false;

            __main_addvaluef.AddEvents();
            __main_editpanel.Controls.Add(__main_addvaluef);
            htControls.Add("__main_addvaluef",__main_addvaluef);


            __main_addvaluew = new CEnhancedTextBox(this);
            __main_addvaluew.name="__main_addvaluew";
            // addvaluew spans x 50 to 70, y 100 to 117, and addvaluev spans x 50 to 70, y 125 to
            // 142. They form one column with an 8-pixel gap.
            __main_addvaluew.Left=50;
            __main_addvaluew.Top=100;
            __main_addvaluew.Width=20;
            __main_addvaluew.Height=17;
            __main_addvaluew.Text="3";
            __main_addvaluew.BackColor=Color.FromArgb(-1);
            __main_addvaluew.ForeColor=Color.FromArgb(-16777216);
            __main_addvaluew.Enabled=true;
            __main_addvaluew.Visible=true;
            __main_addvaluew.Font=new Font(__main_addvaluew.Font.Name, 7f, __main_addvaluew.Font.Style);
            __main_addvaluew.multiline=false;

            __main_addvaluew.AddEvents();
            __main_editpanel.Controls.Add(__main_addvaluew);
            htControls.Add("__main_addvaluew",__main_addvaluew);


            __main_addvaluev = new CEnhancedTextBox(this);
            __main_addvaluev.name="__main_addvaluev";
            __main_addvaluev.Left=50;
            __main_addvaluev.Top=125;
            __main_addvaluev.Width=20;
            __main_addvaluev.Height=17;
            __main_addvaluev.Text="3";
            __main_addvaluev.BackColor=Color.FromArgb(-1);
            __main_addvaluev.ForeColor=Color.FromArgb(-16777216);
            __main_addvaluev.Enabled=true;
            __main_addvaluev.Visible=true;
            __main_addvaluev.Font=new Font(__main_addvaluev.Font.Name, 7f, __main_addvaluev.Font.Style);
            __main_addvaluev.multiline=false;

            __main_addvaluev.AddEvents();
            __main_editpanel.Controls.Add(__main_addvaluev);
            htControls.Add("__main_addvaluev",__main_addvaluev);


            // The seven step labels, label12 to label18, step diagonally. Each is 10 pixels right
            // and 10 down from the one before, from label12 at (30, 50) to label18 at (90, 110).
            __main_label18 = new CEnhancedLabel(this);
            __main_label18.name="__main_label18";
            __main_label18.Left=90;
            __main_label18.Top=110;
            // Width 75 and Height 17 with only a 10-pixel step make neighbours overlap. label17 (x
            // 80 to 155, y 100 to 117) and label18 (x 90 to 165, y 110 to 127) share x 90 to 155,
            // y 110 to 117.
            __main_label18.Width=75;
            __main_label18.Height=17;
            // From label12 upward the texts run Activate, Play, Vibrate, Wait, Flash, Volume,
            // Repeat. Text and position must be kept together when one label is edited.
            __main_label18.Text="Repeat";
            __main_label18.BackColor=Color.FromArgb(-1);
            __main_label18.ForeColor=Color.FromArgb(-16777216);
            __main_label18.Enabled=true;
            __main_label18.Visible=true;
            __main_label18.Font=new Font(__main_label18.Font.Name, 9f, __main_label18.Font.Style);

            __main_editpanel.Controls.Add(__main_label18);
            htControls.Add("__main_label18",__main_label18);


            __main_label17 = new CEnhancedLabel(this);
            __main_label17.name="__main_label17";
            __main_label17.Left=80;
            __main_label17.Top=100;
            __main_label17.Width=75;
            __main_label17.Height=17;
            __main_label17.Text="Volume";
            __main_label17.BackColor=Color.FromArgb(-1);
            __main_label17.ForeColor=Color.FromArgb(-16777216);
            __main_label17.Enabled=true;
            __main_label17.Visible=true;
            __main_label17.Font=new Font(__main_label17.Font.Name, 9f, __main_label17.Font.Style);

            __main_editpanel.Controls.Add(__main_label17);
            htControls.Add("__main_label17",__main_label17);


            __main_label16 = new CEnhancedLabel(this);
            __main_label16.name="__main_label16";
            __main_label16.Left=70;
            __main_label16.Top=90;
            __main_label16.Width=75;
            __main_label16.Height=17;
            __main_label16.Text="Flash";
            __main_label16.BackColor=Color.FromArgb(-1);
            __main_label16.ForeColor=Color.FromArgb(-16777216);
            __main_label16.Enabled=true;
            __main_label16.Visible=true;
            __main_label16.Font=new Font(__main_label16.Font.Name, 9f, __main_label16.Font.Style);

            __main_editpanel.Controls.Add(__main_label16);
            htControls.Add("__main_label16",__main_label16);


            __main_label15 = new CEnhancedLabel(this);
            __main_label15.name="__main_label15";
            __main_label15.Left=60;
            __main_label15.Top=80;
            __main_label15.Width=75;
            __main_label15.Height=17;
            __main_label15.Text="Wait";
            __main_label15.BackColor=Color.FromArgb(-1);
            __main_label15.ForeColor=Color.FromArgb(-16777216);
            __main_label15.Enabled=true;
            __main_label15.Visible=true;
            __main_label15.Font=new Font(__main_label15.Font.Name, 9f, __main_label15.Font.Style);

            __main_editpanel.Controls.Add(__main_label15);
            htControls.Add("__main_label15",__main_label15);


            __main_label14 = new CEnhancedLabel(this);
            __main_label14.name="__main_label14";
            // label14 at Top 70 shares its row with addp, and label16 at Top 90 shares its row
            // with addv. The "+" buttons move 20 per step and the labels 10, so rows line up only
            // at Top 50, 70, 90 and 110.
            __main_label14.Left=50;
            __main_label14.Top=70;
            __main_label14.Width=75;
            __main_label14.Height=17;
            __main_label14.Text="Vibrate";
            __main_label14.BackColor=Color.FromArgb(-1);
            __main_label14.ForeColor=Color.FromArgb(-16777216);
            __main_label14.Enabled=true;
            __main_label14.Visible=true;
            __main_label14.Font=new Font(__main_label14.Font.Name, 9f, __main_label14.Font.Style);

            __main_editpanel.Controls.Add(__main_label14);
            htControls.Add("__main_label14",__main_label14);


            __main_label13 = new CEnhancedLabel(this);
            __main_label13.name="__main_label13";
            __main_label13.Left=40;
            __main_label13.Top=60;
            __main_label13.Width=75;
            __main_label13.Height=17;
            __main_label13.Text="Play";
            __main_label13.BackColor=Color.FromArgb(-1);
            __main_label13.ForeColor=Color.FromArgb(-16777216);
            __main_label13.Enabled=true;
            __main_label13.Visible=true;
            __main_label13.Font=new Font(__main_label13.Font.Name, 9f, __main_label13.Font.Style);

            __main_editpanel.Controls.Add(__main_label13);
            htControls.Add("__main_label13",__main_label13);


            __main_label12 = new CEnhancedLabel(this);
            __main_label12.name="__main_label12";
            // label12 at Top 50 shares its row with adda, the first "+" button.
            __main_label12.Left=30;
            __main_label12.Top=50;
            __main_label12.Width=75;
            __main_label12.Height=17;
            __main_label12.Text="Activate";
            __main_label12.BackColor=Color.FromArgb(-1);
            __main_label12.ForeColor=Color.FromArgb(-16777216);
            __main_label12.Enabled=true;
            __main_label12.Visible=true;
            __main_label12.Font=new Font(__main_label12.Font.Name, 9f, __main_label12.Font.Style);

            __main_editpanel.Controls.Add(__main_label12);
            htControls.Add("__main_label12",__main_label12);


            // The seven "+" buttons share Left=10 and are spaced 20 pixels apart, from adda at
            // Top=50 to addr at Top=170. Keep this spacing if a step type is added.
            __main_addr = new CEnhancedButton(this);
            __main_addr.name="__main_addr";
            // Left 10 and Width 20 put every "+" button at x 10 to 30, ending where label12 begins
            // at x 30.
            __main_addr.Left=10;
            __main_addr.Top=170;
            // Height 17 with a 20-pixel step leaves a 3-pixel gap between neighbouring "+"
            // buttons.
            __main_addr.Width=20;
            __main_addr.Height=17;
            // All seven buttons carry the same "+" text, so only their position tells them apart
            // on screen.
            __main_addr.Text="+";
            // The white background sets these apart from the grey browse button.
            __main_addr.BackColor=Color.FromArgb(-1);
             __main_addr.ForeColor=Color.FromArgb(-16777216);
            __main_addr.Enabled=true;
            __main_addr.Visible=true;
            __main_addr.Font=new Font(__main_addr.Font.Name, 8f, __main_addr.Font.Style);

            // Each "+" button gets AddEvents and has a matching key in htSubs, such as
            // "__main_addr_click".
            __main_addr.AddEvents();
            __main_editpanel.Controls.Add(__main_addr);
            htControls.Add("__main_addr",__main_addr);


            __main_addc = new CEnhancedButton(this);
            __main_addc.name="__main_addc";
            __main_addc.Left=10;
            // addc at Top 150 has no label at its height, because the step labels end at y 127.
            __main_addc.Top=150;
            __main_addc.Width=20;
            __main_addc.Height=17;
            __main_addc.Text="+";
            __main_addc.BackColor=Color.FromArgb(-1);
             __main_addc.ForeColor=Color.FromArgb(-16777216);
            __main_addc.Enabled=true;
            __main_addc.Visible=true;
            __main_addc.Font=new Font(__main_addc.Font.Name, 8f, __main_addc.Font.Style);

            __main_addc.AddEvents();
            __main_editpanel.Controls.Add(__main_addc);
            htControls.Add("__main_addc",__main_addc);


            __main_addf = new CEnhancedButton(this);
            __main_addf.name="__main_addf";
            __main_addf.Left=10;
            __main_addf.Top=130;
            __main_addf.Width=20;
            __main_addf.Height=17;
            __main_addf.Text="+";
            __main_addf.BackColor=Color.FromArgb(-1);
             __main_addf.ForeColor=Color.FromArgb(-16777216);
            __main_addf.Enabled=true;
            __main_addf.Visible=true;
            __main_addf.Font=new Font(__main_addf.Font.Name, 8f, __main_addf.Font.Style);

            __main_addf.AddEvents();
            __main_editpanel.Controls.Add(__main_addf);
            htControls.Add("__main_addf",__main_addf);


            __main_addw = new CEnhancedButton(this);
            __main_addw.name="__main_addw";
            __main_addw.Left=10;
            // addw at Top 110 lines up with label18.
            __main_addw.Top=110;
            __main_addw.Width=20;
            __main_addw.Height=17;
            __main_addw.Text="+";
            __main_addw.BackColor=Color.FromArgb(-1);
             __main_addw.ForeColor=Color.FromArgb(-16777216);
            __main_addw.Enabled=true;
            __main_addw.Visible=true;
            __main_addw.Font=new Font(__main_addw.Font.Name, 8f, __main_addw.Font.Style);

            __main_addw.AddEvents();
            __main_editpanel.Controls.Add(__main_addw);
            htControls.Add("__main_addw",__main_addw);


            __main_addv = new CEnhancedButton(this);
            __main_addv.name="__main_addv";
            __main_addv.Left=10;
            __main_addv.Top=90;
            __main_addv.Width=20;
            __main_addv.Height=17;
            __main_addv.Text="+";
            __main_addv.BackColor=Color.FromArgb(-1);
             __main_addv.ForeColor=Color.FromArgb(-16777216);
            __main_addv.Enabled=true;
            __main_addv.Visible=true;
            __main_addv.Font=new Font(__main_addv.Font.Name, 8f, __main_addv.Font.Style);

            __main_addv.AddEvents();
            __main_editpanel.Controls.Add(__main_addv);
            htControls.Add("__main_addv",__main_addv);


            __main_addp = new CEnhancedButton(this);
            __main_addp.name="__main_addp";
            __main_addp.Left=10;
            __main_addp.Top=70;
            __main_addp.Width=20;
            __main_addp.Height=17;
            __main_addp.Text="+";
            __main_addp.BackColor=Color.FromArgb(-1);
             __main_addp.ForeColor=Color.FromArgb(-16777216);
            __main_addp.Enabled=true;
            __main_addp.Visible=true;
            __main_addp.Font=new Font(__main_addp.Font.Name, 8f, __main_addp.Font.Style);

            __main_addp.AddEvents();
            __main_editpanel.Controls.Add(__main_addp);
            htControls.Add("__main_addp",__main_addp);


            __main_adda = new CEnhancedButton(this);
            __main_adda.name="__main_adda";
            __main_adda.Left=10;
            __main_adda.Top=50;
            __main_adda.Width=20;
            __main_adda.Height=17;
            __main_adda.Text="+";
            __main_adda.BackColor=Color.FromArgb(-1);
             __main_adda.ForeColor=Color.FromArgb(-16777216);
            __main_adda.Enabled=true;
            __main_adda.Visible=true;
            __main_adda.Font=new Font(__main_adda.Font.Name, 8f, __main_adda.Font.Style);

            __main_adda.AddEvents();
            __main_editpanel.Controls.Add(__main_adda);
            htControls.Add("__main_adda",__main_adda);


            // The table control takes its name in the constructor as well as through the name
            // property. Both must match the htControls key.
            __main_table1 = new CEnhancedTable(this,"__main_table1");
            __main_table1.name="__main_table1";
            // Left 10, Top 20, 80 by 25 puts the table just under the top button row (Top 0,
            // Height 20), at panel y 20 to 45, which ends 5 pixels above adda.
            __main_table1.Left=10;
            __main_table1.Top=20;
            __main_table1.Width=80;
            __main_table1.Height=25;
            __main_table1.Text="";
            ( (CEnhancedTable)__main_table1).propColor=Color.FromArgb(-657931);
            __main_table1.ForeColor=Color.FromArgb(-16777216);
            __main_table1.Enabled=true;
            __main_table1.Visible=true;
            // The table uses an 8-point font, like the "+" buttons.
            __main_table1.Font=new Font(__main_table1.Font.Name, 8f, __main_table1.Font.Style);

            __main_table1.AddEvents();
            __main_editpanel.Controls.Add(__main_table1);
            htControls.Add("__main_table1",__main_table1);


            // The move-left (Left 0), delete (Left 80) and move-right (Left 145) buttons form the
            // top row of the edit panel, at Top=0.
            __main_editmoveright = new CEnhancedImageButton(this);
            __main_editmoveright.name="__main_editmoveright";
            // editmoveleft spans x 0 to 80, editdelete 80 to 120 and this button 145 to 225,
            // leaving an empty gap from 120 to 145. The right edge equals the panel's width of
            // 225.
            __main_editmoveright.Left=145;
            __main_editmoveright.Top=0;
            __main_editmoveright.Width=80;
            __main_editmoveright.Height=20;
            __main_editmoveright.Text="";
            __main_editmoveright.BackColor=Color.FromArgb(-2830136);
             __main_editmoveright.ForeColor=Color.FromArgb(-16777216);
            __main_editmoveright.imageMode="cCenterImage";
            __main_editmoveright.Transparent=true;
            __main_editmoveright.Enabled=true;
            __main_editmoveright.Visible=true;
            __main_editmoveright.MyBitmap=this.Other.GetBitmapFromResource("b4p.editright.bmp");
            __main_editmoveright.Font=new Font(__main_editmoveright.Font.Name, 9f, __main_editmoveright.Font.Style);

            __main_editmoveright.AddEvents();
            __main_editpanel.Controls.Add(__main_editmoveright);
            htControls.Add("__main_editmoveright",__main_editmoveright);


            __main_editdelete = new CEnhancedImageButton(this);
            __main_editdelete.name="__main_editdelete";
            __main_editdelete.Left=80;
            __main_editdelete.Top=0;
            // Width 40 is half the 80 pixels of each move button.
            __main_editdelete.Width=40;
            __main_editdelete.Height=20;
            __main_editdelete.Text="";
            __main_editdelete.BackColor=Color.FromArgb(-2830136);
             __main_editdelete.ForeColor=Color.FromArgb(-16777216);
            __main_editdelete.imageMode="cCenterImage";
            __main_editdelete.Transparent=true;
            __main_editdelete.Enabled=true;
            __main_editdelete.Visible=true;
            __main_editdelete.MyBitmap=this.Other.GetBitmapFromResource("b4p.editdelete.bmp");
            __main_editdelete.Font=new Font(__main_editdelete.Font.Name, 9f, __main_editdelete.Font.Style);

            __main_editdelete.AddEvents();
            __main_editpanel.Controls.Add(__main_editdelete);
            htControls.Add("__main_editdelete",__main_editdelete);


            __main_editmoveleft = new CEnhancedImageButton(this);
            __main_editmoveleft.name="__main_editmoveleft";
            __main_editmoveleft.Left=0;
            __main_editmoveleft.Top=0;
            __main_editmoveleft.Width=80;
            __main_editmoveleft.Height=20;
            __main_editmoveleft.Text="";
            __main_editmoveleft.BackColor=Color.FromArgb(-2830136);
             __main_editmoveleft.ForeColor=Color.FromArgb(-16777216);
            __main_editmoveleft.imageMode="cCenterImage";
            __main_editmoveleft.Transparent=true;
            __main_editmoveleft.Enabled=true;
            __main_editmoveleft.Visible=true;
            __main_editmoveleft.MyBitmap=this.Other.GetBitmapFromResource("b4p.editleft.bmp");
            __main_editmoveleft.Font=new Font(__main_editmoveleft.Font.Name, 9f, __main_editmoveleft.Font.Style);

            __main_editmoveleft.AddEvents();
            __main_editpanel.Controls.Add(__main_editmoveleft);
            htControls.Add("__main_editmoveleft",__main_editmoveleft);


            __main_previewfile = new CEnhancedLabel(this);
            __main_previewfile.name="__main_previewfile";
            // Left 170 with Width 75 ends at x 245, which is 15 pixels past the 230-wide preview
            // panel, so the panel clips the right end of this label.
            __main_previewfile.Left=170;
            __main_previewfile.Top=65;
            __main_previewfile.Width=75;
            __main_previewfile.Height=30;
            // This label and previewname both start with "Preview" as placeholder text.
            __main_previewfile.Text="Preview";
            __main_previewfile.BackColor=Color.FromArgb(-1);
            __main_previewfile.ForeColor=Color.FromArgb(-16777216);
            __main_previewfile.Enabled=true;
            __main_previewfile.Visible=true;
            __main_previewfile.Font=new Font(__main_previewfile.Font.Name, 9f, __main_previewfile.Font.Style);

            __main_previewpanel.Controls.Add(__main_previewfile);
            htControls.Add("__main_previewfile",__main_previewfile);


            __main_previewname = new CEnhancedLabel(this);
            __main_previewname.name="__main_previewname";
            // previewname ends at x 250, 20 pixels past the panel edge. It sits right below
            // previewfile, whose Top 65 plus Height 30 ends at 95.
            __main_previewname.Left=175;
            __main_previewname.Top=95;
            __main_previewname.Width=75;
            __main_previewname.Height=30;
            __main_previewname.Text="Preview";
            __main_previewname.BackColor=Color.FromArgb(-1);
            __main_previewname.ForeColor=Color.FromArgb(-16777216);
            __main_previewname.Enabled=true;
            __main_previewname.Visible=true;
            __main_previewname.Font=new Font(__main_previewname.Font.Name, 9f, __main_previewname.Font.Style);

            __main_previewpanel.Controls.Add(__main_previewname);
            htControls.Add("__main_previewname",__main_previewname);


            __main_labelw = new CEnhancedImageButton(this);
            __main_labelw.name="__main_labelw";
            // The icons step 30 pixels left from labelc at 180: labelw at 150, labelp 120, labelv
            // 90, labelf 60 and labelr 30. Each 30-pixel button touches the next with no gap.
            __main_labelw.Left=150;
            __main_labelw.Top=30;
            __main_labelw.Width=30;
            __main_labelw.Height=30;
            __main_labelw.Text="";
            __main_labelw.BackColor=Color.FromArgb(-2830136);
             __main_labelw.ForeColor=Color.FromArgb(-16777216);
            __main_labelw.imageMode="cCenterImage";
            __main_labelw.Transparent=true;
            __main_labelw.Enabled=true;
            __main_labelw.Visible=true;
            __main_labelw.MyBitmap=this.Other.GetBitmapFromResource("b4p.w.bmp");
            __main_labelw.Font=new Font(__main_labelw.Font.Name, 7f, __main_labelw.Font.Style);

            __main_labelw.AddEvents();
            __main_previewpanel.Controls.Add(__main_labelw);
            htControls.Add("__main_labelw",__main_labelw);


            __main_labelp = new CEnhancedImageButton(this);
            __main_labelp.name="__main_labelp";
            __main_labelp.Left=120;
            __main_labelp.Top=30;
            __main_labelp.Width=30;
            __main_labelp.Height=30;
            __main_labelp.Text="";
            __main_labelp.BackColor=Color.FromArgb(-2830136);
             __main_labelp.ForeColor=Color.FromArgb(-16777216);
            __main_labelp.imageMode="cCenterImage";
            __main_labelp.Transparent=true;
            __main_labelp.Enabled=true;
            __main_labelp.Visible=true;
            __main_labelp.MyBitmap=this.Other.GetBitmapFromResource("b4p.p.bmp");
            __main_labelp.Font=new Font(__main_labelp.Font.Name, 7f, __main_labelp.Font.Style);

            __main_labelp.AddEvents();
            __main_previewpanel.Controls.Add(__main_labelp);
            htControls.Add("__main_labelp",__main_labelp);


            __main_labelv = new CEnhancedImageButton(this);
            __main_labelv.name="__main_labelv";
            __main_labelv.Left=90;
            __main_labelv.Top=30;
            __main_labelv.Width=30;
            __main_labelv.Height=30;
            __main_labelv.Text="";
            __main_labelv.BackColor=Color.FromArgb(-2830136);
             __main_labelv.ForeColor=Color.FromArgb(-16777216);
            __main_labelv.imageMode="cCenterImage";
            __main_labelv.Transparent=true;
            __main_labelv.Enabled=true;
            __main_labelv.Visible=true;
            __main_labelv.MyBitmap=this.Other.GetBitmapFromResource("b4p.v.bmp");
            __main_labelv.Font=new Font(__main_labelv.Font.Name, 7f, __main_labelv.Font.Style);

            __main_labelv.AddEvents();
            __main_previewpanel.Controls.Add(__main_labelv);
            htControls.Add("__main_labelv",__main_labelv);


            __main_labelf = new CEnhancedImageButton(this);
            __main_labelf.name="__main_labelf";
            __main_labelf.Left=60;
            __main_labelf.Top=30;
            __main_labelf.Width=30;
            __main_labelf.Height=30;
            __main_labelf.Text="";
            __main_labelf.BackColor=Color.FromArgb(-2830136);
             __main_labelf.ForeColor=Color.FromArgb(-16777216);
            __main_labelf.imageMode="cCenterImage";
            __main_labelf.Transparent=true;
            __main_labelf.Enabled=true;
            __main_labelf.Visible=true;
            __main_labelf.MyBitmap=this.Other.GetBitmapFromResource("b4p.f.bmp");
            __main_labelf.Font=new Font(__main_labelf.Font.Name, 7f, __main_labelf.Font.Style);

            __main_labelf.AddEvents();
            __main_previewpanel.Controls.Add(__main_labelf);
            htControls.Add("__main_labelf",__main_labelf);


            // The a icon sits at Top=40 and Left 0. The other step icons share Top=30 and are
            // spaced 30 pixels apart, from Left 30 to 180.
            __main_labela = new CEnhancedImageButton(this);
            __main_labela.name="__main_labela";
            __main_labela.Left=0;
            // Top 40 puts labela 10 pixels below the icon row. Its x 0 to 30 touches labelr at 30,
            // and it sits below previewicon (y 0 to 30).
            __main_labela.Top=40;
            __main_labela.Width=30;
            __main_labela.Height=30;
            __main_labela.Text="";
            __main_labela.BackColor=Color.FromArgb(-2830136);
             __main_labela.ForeColor=Color.FromArgb(-16777216);
            __main_labela.imageMode="cCenterImage";
            __main_labela.Transparent=true;
            __main_labela.Enabled=true;
            __main_labela.Visible=true;
            __main_labela.MyBitmap=this.Other.GetBitmapFromResource("b4p.a.bmp");
            __main_labela.Font=new Font(__main_labela.Font.Name, 7f, __main_labela.Font.Style);

            __main_labela.AddEvents();
            __main_previewpanel.Controls.Add(__main_labela);
            htControls.Add("__main_labela",__main_labela);


            __main_labelr = new CEnhancedImageButton(this);
            __main_labelr.name="__main_labelr";
            __main_labelr.Left=30;
            __main_labelr.Top=30;
            __main_labelr.Width=30;
            __main_labelr.Height=30;
            __main_labelr.Text="";
            __main_labelr.BackColor=Color.FromArgb(-2830136);
             __main_labelr.ForeColor=Color.FromArgb(-16777216);
            __main_labelr.imageMode="cCenterImage";
            __main_labelr.Transparent=true;
            __main_labelr.Enabled=true;
            __main_labelr.Visible=true;
            __main_labelr.MyBitmap=this.Other.GetBitmapFromResource("b4p.r.bmp");
            __main_labelr.Font=new Font(__main_labelr.Font.Name, 7f, __main_labelr.Font.Style);

            __main_labelr.AddEvents();
            __main_previewpanel.Controls.Add(__main_labelr);
            htControls.Add("__main_labelr",__main_labelr);


            // No bitmap is assigned to this button here, so it shows only its grey background
            // until one is set.
            __main_previewicon = new CEnhancedImageButton(this);
            __main_previewicon.name="__main_previewicon";
            // Left 0, Top 0 is the panel's top-left corner. The button spans y 0 to 30, ending 10
            // pixels above labela.
            __main_previewicon.Left=0;
            __main_previewicon.Top=0;
            __main_previewicon.Width=30;
            __main_previewicon.Height=30;
            __main_previewicon.Text="";
            __main_previewicon.BackColor=Color.FromArgb(-2830136);
             __main_previewicon.ForeColor=Color.FromArgb(-16777216);
            __main_previewicon.imageMode="cCenterImage";
            __main_previewicon.Transparent=true;
            __main_previewicon.Enabled=true;
            __main_previewicon.Visible=true;
            __main_previewicon.Font=new Font(__main_previewicon.Font.Name, 7f, __main_previewicon.Font.Style);

            __main_previewicon.AddEvents();
            __main_previewpanel.Controls.Add(__main_previewicon);
            htControls.Add("__main_previewicon",__main_previewicon);


            __main_previewlabel = new CEnhancedLabel(this);
            __main_previewlabel.name="__main_previewlabel";
            // The label spans x 35 to 110, y 125 to 161 in the panel. Height 36 fits its 10-point
            // font, the largest in this method.
            __main_previewlabel.Left=35;
            __main_previewlabel.Top=125;
            __main_previewlabel.Width=75;
            __main_previewlabel.Height=36;
            __main_previewlabel.Text="Preview";
            __main_previewlabel.BackColor=Color.FromArgb(-1);
            __main_previewlabel.ForeColor=Color.FromArgb(-16777216);
            __main_previewlabel.Enabled=true;
            __main_previewlabel.Visible=true;
            __main_previewlabel.Font=new Font(__main_previewlabel.Font.Name, 10f, __main_previewlabel.Font.Style);

            __main_previewpanel.Controls.Add(__main_previewlabel);
            htControls.Add("__main_previewlabel",__main_previewlabel);


            // The e1 to e5 and p1 to p5 buttons overlap each other on the form. Only e1 and p1 get
            // a bitmap here, so the others show no image until one is set.
            __main_e5 = new CEnhancedImageButton(this);
            __main_e5.name="__main_e5";
            // The e buttons step diagonally: e1 at (135, 100), e2 (145, 110), e3 (155, 120), each
            // 10 right and 10 down. e5 at (175, 140) keeps the pattern, and e4 breaks it at (230,
            // 130) with Width 20.
            __main_e5.Left=175;
            __main_e5.Top=140;
            __main_e5.Width=85;
            __main_e5.Height=30;
            __main_e5.Text="";
            __main_e5.BackColor=Color.FromArgb(-2830136);
             __main_e5.ForeColor=Color.FromArgb(-16777216);
            // All e, p and qs buttons use the stretch mode, so a bitmap later set on e2 to e5 is
            // stretched to 85 by 30 as well.
            __main_e5.imageMode="cStretchImage";
            __main_e5.Transparent=true;
            __main_e5.Enabled=true;
            __main_e5.Visible=true;
            __main_e5.Font=new Font(__main_e5.Font.Name, 9f, __main_e5.Font.Style);

            __main_e5.AddEvents();
            __main_form1.Controls.Add(__main_e5);
            htControls.Add("__main_e5",__main_e5);


            __main_e4 = new CEnhancedImageButton(this);
            __main_e4.name="__main_e4";
            __main_e4.Left=230;
            __main_e4.Top=130;
            // Width 20 makes e4 the only narrow e button. At x 230 to 250, y 130 to 160, it
            // overlaps e3 across x 230 to 240, y 130 to 150, and e5 across x 230 to 250, y 140 to
            // 160.
            __main_e4.Width=20;
            __main_e4.Height=30;
            __main_e4.Text="";
            __main_e4.BackColor=Color.FromArgb(-2830136);
             __main_e4.ForeColor=Color.FromArgb(-16777216);
            __main_e4.imageMode="cStretchImage";
            __main_e4.Transparent=true;
            __main_e4.Enabled=true;
            __main_e4.Visible=true;
            __main_e4.Font=new Font(__main_e4.Font.Name, 9f, __main_e4.Font.Style);

            __main_e4.AddEvents();
            __main_form1.Controls.Add(__main_e4);
            htControls.Add("__main_e4",__main_e4);


            __main_e3 = new CEnhancedImageButton(this);
            __main_e3.name="__main_e3";
            __main_e3.Left=155;
            __main_e3.Top=120;
            __main_e3.Width=85;
            __main_e3.Height=30;
            __main_e3.Text="";
            __main_e3.BackColor=Color.FromArgb(-2830136);
             __main_e3.ForeColor=Color.FromArgb(-16777216);
            __main_e3.imageMode="cStretchImage";
            __main_e3.Transparent=true;
            __main_e3.Enabled=true;
            __main_e3.Visible=true;
            __main_e3.Font=new Font(__main_e3.Font.Name, 9f, __main_e3.Font.Style);

            __main_e3.AddEvents();
            __main_form1.Controls.Add(__main_e3);
            htControls.Add("__main_e3",__main_e3);


            __main_e2 = new CEnhancedImageButton(this);
            __main_e2.name="__main_e2";
            __main_e2.Left=145;
            __main_e2.Top=110;
            __main_e2.Width=85;
            __main_e2.Height=30;
            __main_e2.Text="";
            __main_e2.BackColor=Color.FromArgb(-2830136);
             __main_e2.ForeColor=Color.FromArgb(-16777216);
            __main_e2.imageMode="cStretchImage";
            __main_e2.Transparent=true;
            __main_e2.Enabled=true;
            __main_e2.Visible=true;
            __main_e2.Font=new Font(__main_e2.Font.Name, 9f, __main_e2.Font.Style);

            __main_e2.AddEvents();
            __main_form1.Controls.Add(__main_e2);
            htControls.Add("__main_e2",__main_e2);


            __main_e1 = new CEnhancedImageButton(this);
            __main_e1.name="__main_e1";
            __main_e1.Left=135;
            __main_e1.Top=100;
            __main_e1.Width=85;
            __main_e1.Height=30;
            __main_e1.Text="";
            __main_e1.BackColor=Color.FromArgb(-2830136);
             __main_e1.ForeColor=Color.FromArgb(-16777216);
            __main_e1.imageMode="cStretchImage";
            __main_e1.Transparent=true;
            __main_e1.Enabled=true;
            __main_e1.Visible=true;
            // e1 alone receives a bitmap among the e buttons.
            __main_e1.MyBitmap=this.Other.GetBitmapFromResource("b4p.edit.bmp");
            __main_e1.Font=new Font(__main_e1.Font.Name, 9f, __main_e1.Font.Style);

            __main_e1.AddEvents();
            __main_form1.Controls.Add(__main_e1);
            htControls.Add("__main_e1",__main_e1);


            __main_p5 = new CEnhancedImageButton(this);
            __main_p5.name="__main_p5";
            // p1 to p4 step 10 right and 10 down, from (110, 15) to (140, 45). p5 at (135, 60)
            // instead moves 5 left and drops 15, so its y 60 to 90 overlaps p4's y 45 to 75.
            __main_p5.Left=135;
            __main_p5.Top=60;
            // With Height 30 and a 10-pixel step, each p button covers 20 pixels of the next. p1
            // spans y 15 to 45 and p2 y 25 to 55.
            __main_p5.Width=85;
            __main_p5.Height=30;
            __main_p5.Text="";
            __main_p5.BackColor=Color.FromArgb(-2830136);
             __main_p5.ForeColor=Color.FromArgb(-16777216);
            __main_p5.imageMode="cStretchImage";
            __main_p5.Transparent=true;
            __main_p5.Enabled=true;
            __main_p5.Visible=true;
            __main_p5.Font=new Font(__main_p5.Font.Name, 9f, __main_p5.Font.Style);

            __main_p5.AddEvents();
            __main_form1.Controls.Add(__main_p5);
            htControls.Add("__main_p5",__main_p5);


            __main_p4 = new CEnhancedImageButton(this);
            __main_p4.name="__main_p4";
            __main_p4.Left=140;
            __main_p4.Top=45;
            __main_p4.Width=85;
            __main_p4.Height=30;
            __main_p4.Text="";
            __main_p4.BackColor=Color.FromArgb(-2830136);
             __main_p4.ForeColor=Color.FromArgb(-16777216);
            __main_p4.imageMode="cStretchImage";
            __main_p4.Transparent=true;
            __main_p4.Enabled=true;
            __main_p4.Visible=true;
            __main_p4.Font=new Font(__main_p4.Font.Name, 9f, __main_p4.Font.Style);

            __main_p4.AddEvents();
            __main_form1.Controls.Add(__main_p4);
            htControls.Add("__main_p4",__main_p4);


            __main_p3 = new CEnhancedImageButton(this);
            __main_p3.name="__main_p3";
            __main_p3.Left=130;
            __main_p3.Top=35;
            __main_p3.Width=85;
            __main_p3.Height=30;
            __main_p3.Text="";
            __main_p3.BackColor=Color.FromArgb(-2830136);
             __main_p3.ForeColor=Color.FromArgb(-16777216);
            __main_p3.imageMode="cStretchImage";
            __main_p3.Transparent=true;
            __main_p3.Enabled=true;
            __main_p3.Visible=true;
            __main_p3.Font=new Font(__main_p3.Font.Name, 9f, __main_p3.Font.Style);

            __main_p3.AddEvents();
            __main_form1.Controls.Add(__main_p3);
            htControls.Add("__main_p3",__main_p3);


            __main_p2 = new CEnhancedImageButton(this);
            __main_p2.name="__main_p2";
            __main_p2.Left=120;
            __main_p2.Top=25;
            __main_p2.Width=85;
            __main_p2.Height=30;
            __main_p2.Text="";
            __main_p2.BackColor=Color.FromArgb(-2830136);
             __main_p2.ForeColor=Color.FromArgb(-16777216);
            __main_p2.imageMode="cStretchImage";
            __main_p2.Transparent=true;
            __main_p2.Enabled=true;
            __main_p2.Visible=true;
            __main_p2.Font=new Font(__main_p2.Font.Name, 9f, __main_p2.Font.Style);

            __main_p2.AddEvents();
            __main_form1.Controls.Add(__main_p2);
            htControls.Add("__main_p2",__main_p2);


            __main_p1 = new CEnhancedImageButton(this);
            __main_p1.name="__main_p1";
            __main_p1.Left=110;
            __main_p1.Top=15;
            __main_p1.Width=85;
            __main_p1.Height=30;
            __main_p1.Text="";
            __main_p1.BackColor=Color.FromArgb(-2830136);
             __main_p1.ForeColor=Color.FromArgb(-16777216);
            __main_p1.imageMode="cStretchImage";
            __main_p1.Transparent=true;
            __main_p1.Enabled=true;
            __main_p1.Visible=true;
            // p1 alone receives a bitmap among the p buttons.
            __main_p1.MyBitmap=this.Other.GetBitmapFromResource("b4p.preview.bmp");
            __main_p1.Font=new Font(__main_p1.Font.Name, 9f, __main_p1.Font.Style);

            __main_p1.AddEvents();
            __main_form1.Controls.Add(__main_p1);
            htControls.Add("__main_p1",__main_p1);


            // The QuickSet1 to QuickSet5 buttons overlap vertically, because their 30-pixel height
            // exceeds some of the gaps between them. Only qs1 gets a bitmap here, while all five
            // carry their slot name as text.
            __main_qs5 = new CEnhancedImageButton(this);
            __main_qs5.name="__main_qs5";
            // The qs Tops are 10, 30, 55, 85 and 115, giving gaps of 20, 25, 30 and 30. With
            // Height 30, qs1 and qs2 overlap by 10 pixels, qs2 and qs3 by 5, and qs3 to qs5 just
            // touch.
            __main_qs5.Left=15;
            __main_qs5.Top=115;
            __main_qs5.Width=85;
            __main_qs5.Height=30;
            __main_qs5.Text="QuickSet5";
            __main_qs5.BackColor=Color.FromArgb(-2830136);
             __main_qs5.ForeColor=Color.FromArgb(-16777216);
            __main_qs5.imageMode="cStretchImage";
            __main_qs5.Transparent=true;
            __main_qs5.Enabled=true;
            __main_qs5.Visible=true;
            // The qs buttons use an 8-point font, one size below the e and p buttons.
            __main_qs5.Font=new Font(__main_qs5.Font.Name, 8f, __main_qs5.Font.Style);

            __main_qs5.AddEvents();
            __main_form1.Controls.Add(__main_qs5);
            htControls.Add("__main_qs5",__main_qs5);


            __main_qs4 = new CEnhancedImageButton(this);
            __main_qs4.name="__main_qs4";
            __main_qs4.Left=10;
            __main_qs4.Top=85;
            __main_qs4.Width=85;
            __main_qs4.Height=30;
            __main_qs4.Text="QuickSet4";
            __main_qs4.BackColor=Color.FromArgb(-2830136);
             __main_qs4.ForeColor=Color.FromArgb(-16777216);
            __main_qs4.imageMode="cStretchImage";
            __main_qs4.Transparent=true;
            __main_qs4.Enabled=true;
            __main_qs4.Visible=true;
            __main_qs4.Font=new Font(__main_qs4.Font.Name, 8f, __main_qs4.Font.Style);

            __main_qs4.AddEvents();
            __main_form1.Controls.Add(__main_qs4);
            htControls.Add("__main_qs4",__main_qs4);


            __main_qs3 = new CEnhancedImageButton(this);
            __main_qs3.name="__main_qs3";
            __main_qs3.Left=5;
            __main_qs3.Top=55;
            __main_qs3.Width=85;
            __main_qs3.Height=30;
            __main_qs3.Text="QuickSet3";
            __main_qs3.BackColor=Color.FromArgb(-2830136);
             __main_qs3.ForeColor=Color.FromArgb(-16777216);
            __main_qs3.imageMode="cStretchImage";
            __main_qs3.Transparent=true;
            __main_qs3.Enabled=true;
            __main_qs3.Visible=true;
            __main_qs3.Font=new Font(__main_qs3.Font.Name, 8f, __main_qs3.Font.Style);

            __main_qs3.AddEvents();
            __main_form1.Controls.Add(__main_qs3);
            htControls.Add("__main_qs3",__main_qs3);


            __main_qs2 = new CEnhancedImageButton(this);
            __main_qs2.name="__main_qs2";
            __main_qs2.Left=5;
            __main_qs2.Top=30;
            __main_qs2.Width=85;
            __main_qs2.Height=30;
            __main_qs2.Text="QuickSet2";
            __main_qs2.BackColor=Color.FromArgb(-2830136);
             __main_qs2.ForeColor=Color.FromArgb(-16777216);
            __main_qs2.imageMode="cStretchImage";
            __main_qs2.Transparent=true;
            __main_qs2.Enabled=true;
            __main_qs2.Visible=true;
            __main_qs2.Font=new Font(__main_qs2.Font.Name, 8f, __main_qs2.Font.Style);

            __main_qs2.AddEvents();
            __main_form1.Controls.Add(__main_qs2);
            htControls.Add("__main_qs2",__main_qs2);


            __main_qs1 = new CEnhancedImageButton(this);
            __main_qs1.name="__main_qs1";
            __main_qs1.Left=10;
            __main_qs1.Top=10;
            __main_qs1.Width=85;
            __main_qs1.Height=30;
            __main_qs1.Text="QuickSet1";
            __main_qs1.BackColor=Color.FromArgb(-2830136);
             __main_qs1.ForeColor=Color.FromArgb(-16777216);
            __main_qs1.imageMode="cStretchImage";
            __main_qs1.Transparent=true;
            __main_qs1.Enabled=true;
            __main_qs1.Visible=true;
            // qs1 alone receives a bitmap among the qs buttons.
            __main_qs1.MyBitmap=this.Other.GetBitmapFromResource("b4p.quickset.bmp");
            __main_qs1.Font=new Font(__main_qs1.Font.Name, 8f, __main_qs1.Font.Style);

            __main_qs1.AddEvents();
            // The e, p and qs buttons are added to the form itself rather than to a panel, so
            // hiding or showing a panel does not move them.
            __main_form1.Controls.Add(__main_qs1);
            htControls.Add("__main_qs1",__main_qs1);


            // The menus attach to their owner by name string. They are created last, after the
            // form is registered under "__main_form1".
            __main_leftmenu = new CEnhancedMenu(this);
            __main_leftmenu.name="__main_leftmenu";
            // The text is what the user sees. The click key in htSubs is built from the name, not
            // from this text.
            __main_leftmenu.Text="New";
            __main_leftmenu.Enabled=true;
            __main_leftmenu.Checked=false;
            // A menu attaches to its owner before AddEvents and before its own registration. Other
            // controls call AddEvents first, then join their parent, then htControls.
            __main_leftmenu.AddToObject("__main_form1");
            __main_leftmenu.AddEvents();
            htControls.Add("__main_leftmenu",__main_leftmenu);


            // The right soft key reads "Close" and the left reads "New". Their click handlers are
            // registered in htSubs above.
            __main_rightmenu = new CEnhancedMenu(this);
            __main_rightmenu.name="__main_rightmenu";
            __main_rightmenu.Text="Close";
            __main_rightmenu.Enabled=true;
            __main_rightmenu.Checked=false;
            // Both menus attach to the same form key, with the left menu created first.
            __main_rightmenu.AddToObject("__main_form1");
            __main_rightmenu.AddEvents();
            // After this last registration, htControls holds every control and dialog built in
            // this method, each under its own name.
            htControls.Add("__main_rightmenu",__main_rightmenu);



        }
 #endregion

    }
}
