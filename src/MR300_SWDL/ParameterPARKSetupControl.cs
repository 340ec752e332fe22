/*
 * Lets the user set up to five PARK search-and-replace or delete requests, one per tab, and hands
 * them to the main form's CommunicationsManager. Each tab has three octal boxes (Current, Replace
 * and PLI) and a Delete check box. UpdateCurrentPARK_SearchAndReplace_Information turns all five
 * tabs into the shared CurrentPARK_SearchAndReplace_Information arrays, where index 0 to 4 stands
 * for PARK 1 to 5. Pressing Accept ALL rebuilds those arrays, writes a per-PARK summary into the
 * parent ParameterSetupControl's rtbCurrentValue box, and passes the arrays to
 * SetPARKSearchAndReplaceInfo. Values read from the handset arrive through
 * UpdateWithCurrentPARKReadValues, which posts to the control's thread, fills the Current boxes,
 * clears everything else and sends a request set with every slot inactive. The control expects to
 * sit inside a ParameterSetupControl whose own parent is Form1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MR300_SWDL
{
    /// <summary>
    /// Summary description for ParameterPARKSetupControl.
    /// </summary>
  public class ParameterPARKSetupControl : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Request set shared with CommunicationsManager: each array holds one entry per tab, index 0
    /// for PARK 1 through index 4 for PARK 5. It is rewritten in place from the text boxes. A slot
    /// counts as live only through its bDoPARKReplace or bDeleteItem flag.
    /// </summary>
    public sPARKSearchAndReplaceInfo CurrentPARK_SearchAndReplace_Information;
    private System.Windows.Forms.GroupBox groupBox3;
    public  System.Windows.Forms.Button btnSetPARKSearchAndReplaceInfo;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox tbPLIPARK1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox tbReplacePARK1;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox tbFindPARK1;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox tbPLIPARK2;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox tbReplacePARK2;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox tbFindPARK2;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox tbPLIPARK3;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TextBox tbReplacePARK3;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TextBox tbFindPARK3;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.TextBox tbPLIPARK4;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.TextBox tbReplacePARK4;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.TextBox tbFindPARK4;
    private System.Windows.Forms.TabPage tabPage5;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox tbPLIPARK5;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TextBox tbReplacePARK5;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.TextBox tbFindPARK5;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.CheckBox cbDelPARK5;
    private System.Windows.Forms.CheckBox cbDelPARK4;
    private System.Windows.Forms.CheckBox cbDelPARK3;
    private System.Windows.Forms.CheckBox cbDelPARK2;
    private System.Windows.Forms.CheckBox cbDelPARK1;
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Last PARK values handed in by UpdateWithCurrentPARKReadValues. They are held here because
    /// the text boxes are written later, on the control's own thread, by
    /// Delegate_UpdateWithCurrentPARKReadValues.
    /// </summary>
    private ulong uiCurrentHandset_PARK1;
    private ulong uiCurrentHandset_PARK2;
    private ulong uiCurrentHandset_PARK3;
    private ulong uiCurrentHandset_PARK4;
    private ulong uiCurrentHandset_PARK5;

    public ParameterPARKSetupControl()
    {
      // If building the controls or the arrays throws, the partly built control is disposed and
      // the same exception is rethrown to the creator.
      try
      {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        // All five arrays get length 5 to match iCount, because the methods below index them with
        // the fixed slots 0 to 4.
        this.CurrentPARK_SearchAndReplace_Information=new sPARKSearchAndReplaceInfo();

        this.CurrentPARK_SearchAndReplace_Information.bDeleteItem=new bool[5];
        this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace=new bool[5];
        this.CurrentPARK_SearchAndReplace_Information.uiSearchValue=new ulong[5];
        this.CurrentPARK_SearchAndReplace_Information.uiNewPARKValue=new ulong[5];
        this.CurrentPARK_SearchAndReplace_Information.bytePLI=new byte[5];
        this.CurrentPARK_SearchAndReplace_Information.byteReplacePARKIndex=new byte[5];
        this.CurrentPARK_SearchAndReplace_Information.iCount=5;
      }
      catch(Exception)
      {
        Dispose();
        throw;
      }
    }


    /// <summary>
    /// Stores the five values read from the handset and queues the text box update with
    /// BeginInvoke, so this method returns before any box changes. BeginInvoke needs the control's
    /// window handle to exist. If this method is called again before the queued call runs, each
    /// queued call reads the fields when it runs, so both show the newer values.
    /// </summary>
    public void UpdateWithCurrentPARKReadValues(UInt64 uiPARK1,
                                                UInt64 uiPARK2,UInt64 uiPARK3,UInt64 uiPARK4,UInt64 uiPARK5)
    {
      this.uiCurrentHandset_PARK1=uiPARK1;
      this.uiCurrentHandset_PARK2=uiPARK2;
      this.uiCurrentHandset_PARK3=uiPARK3;
      this.uiCurrentHandset_PARK4=uiPARK4;
      this.uiCurrentHandset_PARK5=uiPARK5;

      this.BeginInvoke(new Update_Delegate(this.Delegate_UpdateWithCurrentPARKReadValues));
    }

    /// <summary>
    /// Runs on the control's thread after BeginInvoke. When the manager reports a resume
    /// multiplicity of zero, it loads the handset values into the Current boxes, resets the rest of
    /// each tab and sends the reset request set. Otherwise it changes nothing.
    /// </summary>
    private void Delegate_UpdateWithCurrentPARKReadValues()
    {
      // Both casts require this control to be hosted in a ParameterSetupControl inside Form1.
      // Another parent type throws InvalidCastException, and a null Parent makes psc.Parent throw.
      ParameterSetupControl psc=(ParameterSetupControl)Parent;
      Form1 f1=(Form1)psc.Parent;

	  // Set only if not reading all the parameters.
      if (f1.CommunicationsManager.GetResumeMultiplicity()==0)
      {
        // Each ulong is shown in octal through a signed cast. Example: 0x1FFFFFFFF (2^33 - 1)
        // becomes 77777777777, which is eleven digits and exactly the boxes' MaxLength. The status
        // summary treats that value as a deleted entry.
        tbFindPARK1.Text=Convert.ToString((Int64)uiCurrentHandset_PARK1,8); //8=isOctal
        tbFindPARK2.Text=Convert.ToString((Int64)uiCurrentHandset_PARK2,8); // 8=isOctal
        tbFindPARK3.Text=Convert.ToString((Int64)uiCurrentHandset_PARK3,8); // 8=isOctal
        tbFindPARK4.Text=Convert.ToString((Int64)uiCurrentHandset_PARK4,8); // 8=isOctal
        tbFindPARK5.Text=Convert.ToString((Int64)uiCurrentHandset_PARK5,8); // 8=isOctal

        // Clearing Replace, PLI and the Delete boxes makes every slot fail the activity test in
        // UpdateCurrentPARK_SearchAndReplace_Information, so the request set sent below has all
        // flags false.
        tbPLIPARK1.Text="";
        tbPLIPARK2.Text="";
        tbPLIPARK3.Text="";
        tbPLIPARK4.Text="";
        tbPLIPARK5.Text="";

        tbReplacePARK1.Text="";
        tbReplacePARK2.Text="";
        tbReplacePARK3.Text="";
        tbReplacePARK4.Text="";
        tbReplacePARK5.Text="";

        cbDelPARK1.Checked=false;
        cbDelPARK2.Checked=false;
        cbDelPARK3.Checked=false;
        cbDelPARK4.Checked=false;
        cbDelPARK5.Checked=false;

        // The rebuild must come before the Set call; otherwise the manager would receive the flags
        // left from the previous Accept ALL.
        this.UpdateCurrentPARK_SearchAndReplace_Information();
        f1.CommunicationsManager.SetPARKSearchAndReplaceInfo(this.CurrentPARK_SearchAndReplace_Information);
      }
      return;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    void CleanUp()
    {
      // components stays null unless the designer filled it, so the check guards the Dispose call.
      if (components != null) 
      {
        components.Dispose();
      }
    }



    /// <summary>
    /// Reads the five tabs into CurrentPARK_SearchAndReplace_Information, one block per slot; the
    /// blocks are identical except for the index. A slot becomes a replace when Current, Replace
    /// and PLI are all non-blank and the trimmed Replace text differs from the trimmed Current
    /// text. It becomes a delete when Delete is checked and Current is non-blank. Any other slot
    /// gets both flags false and a zero search value and new value. A conversion error propagates
    /// to the caller and leaves the earlier slots already rewritten.
    /// </summary>
    private void UpdateCurrentPARK_SearchAndReplace_Information()
    {
      // PARK Search And Replace preparation. A Delete box with an empty Current field asks for
      // nothing, as the status text says ("Entry is already deleted."), and its slot stays inactive.
      if ((this.tbReplacePARK1.Text.Trim()!="" && this.tbPLIPARK1.Text.Trim()!="" && this.tbFindPARK1.Text.Trim()!="" && this.tbReplacePARK1.Text.Trim()!=this.tbFindPARK1.Text.Trim()) || (cbDelPARK1.Checked && this.tbFindPARK1.Text.Trim()!=""))
      {
        // Delete takes priority over a replace that would also qualify. Only the search value is
        // stored, and uiNewPARKValue and bytePLI keep whatever they held before.
        if (cbDelPARK1.Checked)
        {
          this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[0]=true;
          this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[0]=false;
          CurrentPARK_SearchAndReplace_Information.uiSearchValue[0] = Convert.ToUInt64(tbFindPARK1.Text, 8); // 8 is OCTAL (base 8)
        }
        else
        {
          this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[0]=true;
          this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[0]=false;
          CurrentPARK_SearchAndReplace_Information.uiSearchValue[0] = Convert.ToUInt64(tbFindPARK1.Text, 8); // 8 is OCTAL (base 8)
          // The Replace text is padded on the right to 11 octal digits before conversion, so short
          // entries are left-aligned in the 33-bit field. Example: "5" becomes "50000000000",
          // which is 5 * 8^10 = 5368709120, while "77777777777" stays 0x1FFFFFFFF.
          CurrentPARK_SearchAndReplace_Information.uiNewPARKValue[0] = Convert.ToUInt64(tbReplacePARK1.Text.PadRight(11,'0'), 8); // 8 is OCTAL (base 8)
          // The PLI is an octal byte; for example, "40" gives 32. Validate_PLI refuses values
          // above 32, but this conversion does not test the range again.
          CurrentPARK_SearchAndReplace_Information.bytePLI[0] = Convert.ToByte(tbPLIPARK1.Text, 8); // 8 is OCTAL (base 8)
        }
      }
      else
      {
        // Example: Current "123", Replace "123" and PLI "20" land here because equal texts are
        // skipped. "123" against "0123" would not land here, since the comparison is on the text,
        // not on the value.
        this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[0]=false;
        this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[0]=false;
        CurrentPARK_SearchAndReplace_Information.uiSearchValue[0] = 0;
        CurrentPARK_SearchAndReplace_Information.uiNewPARKValue[0] = 0;
      }

      // Same rules as the first block, for PARK 2 in index 1.
      if ((this.tbReplacePARK2.Text.Trim()!="" && this.tbPLIPARK2.Text.Trim()!="" && this.tbFindPARK2.Text.Trim()!="" && this.tbReplacePARK2.Text.Trim()!=this.tbFindPARK2.Text.Trim()) || (cbDelPARK2.Checked && this.tbFindPARK2.Text.Trim()!=""))
      {
        if (cbDelPARK2.Checked)
        {
          this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[1]=true;
          this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[1]=false;
          CurrentPARK_SearchAndReplace_Information.uiSearchValue[1] = Convert.ToUInt64(tbFindPARK2.Text, 8); // 8 is OCTAL (base 8)
        }
        else
        {

          this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[1]=true;
          this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[1]=false;
          CurrentPARK_SearchAndReplace_Information.uiSearchValue[1] = Convert.ToUInt64(tbFindPARK2.Text, 8); // 8 is OCTAL (base 8)
          CurrentPARK_SearchAndReplace_Information.uiNewPARKValue[1] = Convert.ToUInt64(tbReplacePARK2.Text.PadRight(11,'0'), 8); // 8 is OCTAL (base 8)
          CurrentPARK_SearchAndReplace_Information.bytePLI[1] = Convert.ToByte(tbPLIPARK2.Text, 8); // 8 is OCTAL (base 8)
        }
      }
      else
      {
        this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[1]=false;
        this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[1]=false;
        CurrentPARK_SearchAndReplace_Information.uiSearchValue[1] = 0;
        CurrentPARK_SearchAndReplace_Information.uiNewPARKValue[1] = 0;
      }

      // Same rules, for PARK 3 in index 2.
      if ((this.tbReplacePARK3.Text.Trim()!="" && this.tbPLIPARK3.Text.Trim()!="" && this.tbFindPARK3.Text.Trim()!="" && this.tbReplacePARK3.Text.Trim()!=this.tbFindPARK3.Text.Trim()) || (cbDelPARK3.Checked && this.tbFindPARK3.Text.Trim()!=""))
      {
        if (cbDelPARK3.Checked)
        {
          this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[2]=true;
          this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[2]=false;
          CurrentPARK_SearchAndReplace_Information.uiSearchValue[2] = Convert.ToUInt64(tbFindPARK3.Text, 8); // 8 is OCTAL (base 8)
        }
        else
        {
          this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[2]=true;
          this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[2]=false;
          CurrentPARK_SearchAndReplace_Information.uiSearchValue[2] = Convert.ToUInt64(tbFindPARK3.Text, 8); // 8 is OCTAL (base 8)
          CurrentPARK_SearchAndReplace_Information.uiNewPARKValue[2] = Convert.ToUInt64(tbReplacePARK3.Text.PadRight(11,'0'), 8); // 8 is OCTAL (base 8)
          CurrentPARK_SearchAndReplace_Information.bytePLI[2] = Convert.ToByte(tbPLIPARK3.Text, 8); // 8 is OCTAL (base 8)
        }
      }
      else
      {
        this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[2]=false;
        this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[2]=false;
        CurrentPARK_SearchAndReplace_Information.uiSearchValue[2] = 0;
        CurrentPARK_SearchAndReplace_Information.uiNewPARKValue[2] = 0;
      }

      // Same rules, for PARK 4 in index 3.
      if ((this.tbReplacePARK4.Text.Trim()!="" && this.tbPLIPARK4.Text.Trim()!="" && this.tbFindPARK4.Text.Trim()!="" && this.tbReplacePARK4.Text.Trim()!=this.tbFindPARK4.Text.Trim()) || (cbDelPARK4.Checked && this.tbFindPARK4.Text.Trim()!=""))
      {
        if (cbDelPARK4.Checked)
        {
          this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[3]=true;
          this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[3]=false;
          CurrentPARK_SearchAndReplace_Information.uiSearchValue[3] = Convert.ToUInt64(tbFindPARK4.Text, 8); // 8 is OCTAL (base 8)
        }
        else
        {
          this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[3]=true;
          this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[3]=false;
          CurrentPARK_SearchAndReplace_Information.uiSearchValue[3] = Convert.ToUInt64(tbFindPARK4.Text, 8); // 8 is OCTAL (base 8)
          CurrentPARK_SearchAndReplace_Information.uiNewPARKValue[3] = Convert.ToUInt64(tbReplacePARK4.Text.PadRight(11,'0'), 8); // 8 is OCTAL (base 8)
          CurrentPARK_SearchAndReplace_Information.bytePLI[3] = Convert.ToByte(tbPLIPARK4.Text, 8); // 8 is OCTAL (base 8)
        }
      }
      else
      {
        this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[3]=false;
        this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[3]=false;
        CurrentPARK_SearchAndReplace_Information.uiSearchValue[3] = 0;
        CurrentPARK_SearchAndReplace_Information.uiNewPARKValue[3] = 0;
      }

      // Same rules, for PARK 5 in index 4.
      if ((this.tbReplacePARK5.Text.Trim()!="" && this.tbPLIPARK5.Text.Trim()!="" && this.tbFindPARK5.Text.Trim()!="" && this.tbReplacePARK5.Text.Trim()!=this.tbFindPARK5.Text.Trim()) || (cbDelPARK5.Checked && this.tbFindPARK5.Text.Trim()!=""))
      {
        if (cbDelPARK5.Checked)
        {
          this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[4]=true;
          this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[4]=false;
          CurrentPARK_SearchAndReplace_Information.uiSearchValue[4] = Convert.ToUInt64(tbFindPARK5.Text, 8); // 8 is OCTAL (base 8)
        }
        else
        {
          this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[4]=true;
          this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[4]=false;
          CurrentPARK_SearchAndReplace_Information.uiSearchValue[4] = Convert.ToUInt64(tbFindPARK5.Text, 8); // 8 is OCTAL (base 8)
          CurrentPARK_SearchAndReplace_Information.uiNewPARKValue[4] = Convert.ToUInt64(tbReplacePARK5.Text.PadRight(11,'0'), 8); // 8 is OCTAL (base 8)
          CurrentPARK_SearchAndReplace_Information.bytePLI[4] = Convert.ToByte(tbPLIPARK5.Text, 8); // 8 is OCTAL (base 8)
        }
      }
      else
      {
        this.CurrentPARK_SearchAndReplace_Information.bDoPARKReplace[4]=false;
        this.CurrentPARK_SearchAndReplace_Information.bDeleteItem[4]=false;
        CurrentPARK_SearchAndReplace_Information.uiSearchValue[4] = 0;
        CurrentPARK_SearchAndReplace_Information.uiNewPARKValue[4] = 0;
      }
    }

    /// <summary>
    /// Rebuilds the summary in the parent's rtbCurrentValue box: it is cleared, then each PARK may
    /// append one line that starts with a newline. The tests use the same trimmed inputs as
    /// UpdateCurrentPARK_SearchAndReplace_Information, so the two replace messages appear for
    /// exactly the slots that become replace requests. Nothing is written when Parent is null; a
    /// parent of another type throws InvalidCastException at the cast.
    /// </summary>
    private void Update_PARKs_Status()
    {
      ParameterSetupControl psc = (ParameterSetupControl)Parent;
      if (psc != null)
      {
        psc.rtbCurrentValue.Clear();

        // PARK 1.
        if(cbDelPARK1.Checked)
        {
          string strFind = tbFindPARK1.Text.Trim();
          // A Find that is blank or equal to 0x1FFFFFFFF (77777777777 in octal) is reported as
          // already deleted. A Find that is not octal throws FormatException out of this method.
          if (strFind != "" && Convert.ToUInt64(strFind, 8) != 0x1ffffffffUL)
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 1)  Find ({0}) and DELETE", strFind);
          else
            psc.rtbCurrentValue.Text += "\n   PARK 1)  Entry is already deleted.";
        }
        else
        {
          string strFind = tbFindPARK1.Text.Trim();
          string strReplace = tbReplacePARK1.Text.Trim();
          string strPLI = tbPLIPARK1.Text.Trim();

          // Branch order matters. The identical check runs first, so a Find equal to Replace is
          // ignored even for the deleted marker, and the marker test runs before the general
          // replace message. Example: Find 77777777777, Replace 123 and PLI 20 give "Replace
          // deleted entry with (123) , PLI : 20". When both Find and Replace are blank, nothing is
          // appended.
          if ((strFind != "") && (strFind == strReplace))
            psc.rtbCurrentValue.Text += "\n   PARK 1)  Find and Replace values identical and ignored.";
          else if ((strFind != "") && (Convert.ToUInt64(strFind, 8) == 0x1ffffffffUL) && (strReplace != "") && (strPLI != ""))
          {
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 1)  Replace deleted entry with ({0})", strReplace);
            psc.rtbCurrentValue.Text += String.Format(" , PLI : {0}", strPLI);
          }
          else if ((strFind != "") && (strReplace != "") && (strPLI != ""))
          {
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 1)  Find ({0}) and replace with ({1})", strFind, strReplace);
            psc.rtbCurrentValue.Text += String.Format(" , PLI : {0}", strPLI);
          }
          else if ((strFind != "") && (strReplace != "") && (strPLI == ""))
            psc.rtbCurrentValue.Text += "\n   PARK 1)  Requires a PLI to be valid.";
          else if ((strFind == "") && (strReplace != ""))
            psc.rtbCurrentValue.Text += "\n   PARK 1)  No current search value input.";
          else if ((strFind != "") && strReplace == "")
            psc.rtbCurrentValue.Text += "\n   PARK 1)  No replace value input.";
        }

        // PARK 2.
        if(cbDelPARK2.Checked)
        {
          // Same delete test as PARK 1.
          string strFind = tbFindPARK2.Text.Trim();
          if (strFind != "" && Convert.ToUInt64(strFind, 8) != 0x1ffffffffUL)
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 2)  Find ({0}) and DELETE", strFind);
          else
            psc.rtbCurrentValue.Text += "\n   PARK 2)  Entry is already deleted.";
        }
        else
        {
          // Same branch order and messages as PARK 1.
          string strFind = tbFindPARK2.Text.Trim();
          string strReplace = tbReplacePARK2.Text.Trim();
          string strPLI = tbPLIPARK2.Text.Trim();

          if ((strFind != "") && (strFind == strReplace))
            psc.rtbCurrentValue.Text += "\n   PARK 2)  Find and Replace values identical and ignored.";
          else if ((strFind != "") && (Convert.ToUInt64(strFind, 8) == 0x1ffffffffUL) && (strReplace != "") && (strPLI != ""))
          {
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 2)  Replace deleted entry with ({0})", strReplace);
            psc.rtbCurrentValue.Text += String.Format(" , PLI : {0}", strPLI);
          }
          else if ((strFind != "") && (strReplace != "") && (strPLI != ""))
          {
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 2)  Find ({0}) and replace with ({1})", strFind, strReplace);
            psc.rtbCurrentValue.Text += String.Format(" , PLI : {0}", strPLI);
          }
          else if ((strFind != "") && (strReplace != "") && (strPLI == ""))
            psc.rtbCurrentValue.Text += "\n   PARK 2)  Requires a PLI to be valid.";
          else if ((strFind == "") && (strReplace != ""))
            psc.rtbCurrentValue.Text += "\n   PARK 2)  No current search value input.";
          else if ((strFind != "") && strReplace == "")
            psc.rtbCurrentValue.Text += "\n   PARK 2)  No replace value input.";
        }

        // PARK 3.
        if(cbDelPARK3.Checked)
        {
          // Same delete test as PARK 1.
          string strFind = tbFindPARK3.Text.Trim();
          if (strFind != "" && Convert.ToUInt64(strFind, 8) != 0x1ffffffffUL)
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 3)  Find ({0}) and DELETE", strFind);
          else
            psc.rtbCurrentValue.Text += "\n   PARK 3)  Entry is already deleted.";
        }
        else
        {
          // Same branch order and messages as PARK 1.
          string strFind = tbFindPARK3.Text.Trim();
          string strReplace = tbReplacePARK3.Text.Trim();
          string strPLI = tbPLIPARK3.Text.Trim();

          if ((strFind != "") && (strFind == strReplace))
            psc.rtbCurrentValue.Text += "\n   PARK 3)  Find and Replace values identical and ignored.";
          else if ((strFind != "") && (Convert.ToUInt64(strFind, 8) == 0x1ffffffffUL) && (strReplace != "") && (strPLI != ""))
          {
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 3)  Replace deleted entry with ({0})", strReplace);
            psc.rtbCurrentValue.Text += String.Format(" , PLI : {0}", strPLI);
          }
          else if ((strFind != "") && (strReplace != "") && (strPLI != ""))
          {
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 3)  Find ({0}) and replace with ({1})", strFind, strReplace);
            psc.rtbCurrentValue.Text += String.Format(" , PLI : {0}", strPLI);
          }
          else if ((strFind != "") && (strReplace != "") && (strPLI == ""))
            psc.rtbCurrentValue.Text += "\n   PARK 3)  Requires a PLI to be valid.";
          else if ((strFind == "") && (strReplace != ""))
            psc.rtbCurrentValue.Text += "\n   PARK 3)  No current search value input.";
          else if ((strFind != "") && strReplace == "")
            psc.rtbCurrentValue.Text += "\n   PARK 3)  No replace value input.";
        }

        // PARK 4.
        if(cbDelPARK4.Checked)
        {
          // Same delete test as PARK 1.
          string strFind = tbFindPARK4.Text.Trim();
          if (strFind != "" && Convert.ToUInt64(strFind, 8) != 0x1ffffffffUL)
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 4)  Find ({0}) and DELETE", strFind);
          else
            psc.rtbCurrentValue.Text += "\n   PARK 4)  Entry is already deleted.";
        }
        else
        {
          // Same branch order and messages as PARK 1.
          string strFind = tbFindPARK4.Text.Trim();
          string strReplace = tbReplacePARK4.Text.Trim();
          string strPLI = tbPLIPARK4.Text.Trim();

          if ((strFind != "") && (strFind == strReplace))
            psc.rtbCurrentValue.Text += "\n   PARK 4)  Find and Replace values identical and ignored.";
          else if ((strFind != "") && (Convert.ToUInt64(strFind, 8) == 0x1ffffffffUL) && (strReplace != "") && (strPLI != ""))
          {
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 4)  Replace deleted entry with ({0})", strReplace);
            psc.rtbCurrentValue.Text += String.Format(" , PLI : {0}", strPLI);
          }
          else if ((strFind != "") && (strReplace != "") && (strPLI != ""))
          {
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 4)  Find ({0}) and replace with ({1})", strFind, strReplace);
            psc.rtbCurrentValue.Text += String.Format(" , PLI : {0}", strPLI);
          }
          else if ((strFind != "") && (strReplace != "") && (strPLI == ""))
            psc.rtbCurrentValue.Text += "\n   PARK 4)  Requires a PLI to be valid.";
          else if ((strFind == "") && (strReplace != ""))
            psc.rtbCurrentValue.Text += "\n   PARK 4)  No current search value input.";
          else if ((strFind != "") && strReplace == "")
            psc.rtbCurrentValue.Text += "\n   PARK 4)  No replace value input.";
        }

        // PARK 5.
        if(cbDelPARK5.Checked)
        {
          // Same delete test as PARK 1.
          string strFind = tbFindPARK5.Text.Trim();
          if (strFind != "" && Convert.ToUInt64(strFind, 8) != 0x1ffffffffUL)
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 5)  Find ({0}) and DELETE", strFind);
          else
            psc.rtbCurrentValue.Text += "\n   PARK 5)  Entry is already deleted.";
        }
        else
        {
          // Same branch order and messages as PARK 1.
          string strFind = tbFindPARK5.Text.Trim();
          string strReplace = tbReplacePARK5.Text.Trim();
          string strPLI = tbPLIPARK5.Text.Trim();

          if ((strFind != "") && (strFind == strReplace))
            psc.rtbCurrentValue.Text += "\n   PARK 5)  Find and Replace values identical and ignored.";
          else if ((strFind != "") && (Convert.ToUInt64(strFind, 8) == 0x1ffffffffUL) && (strReplace != "") && (strPLI != ""))
          {
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 5)  Replace deleted entry with ({0})", strReplace);
            psc.rtbCurrentValue.Text += String.Format(" , PLI : {0}", strPLI);
          }
          else if ((strFind != "") && (strReplace != "") && (strPLI != ""))
          {
            psc.rtbCurrentValue.Text += String.Format("\n   PARK 5)  Find ({0}) and replace with ({1})", strFind, strReplace);
            psc.rtbCurrentValue.Text += String.Format(" , PLI : {0}", strPLI);
          }
          else if ((strFind != "") && (strReplace != "") && (strPLI == ""))
            psc.rtbCurrentValue.Text += "\n   PARK 5)  Requires a PLI to be valid.";
          else if ((strFind == "") && (strReplace != ""))
            psc.rtbCurrentValue.Text += "\n   PARK 5)  No current search value input.";
          else if ((strFind != "") && strReplace == "")
            psc.rtbCurrentValue.Text += "\n   PARK 5)  No replace value input.";
        }
      }
    }

    #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.cbDelPARK1 = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbPLIPARK1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tbReplacePARK1 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbFindPARK1 = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.cbDelPARK2 = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tbPLIPARK2 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tbReplacePARK2 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tbFindPARK2 = new System.Windows.Forms.TextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.cbDelPARK3 = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tbPLIPARK3 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.tbReplacePARK3 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.tbFindPARK3 = new System.Windows.Forms.TextBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.cbDelPARK4 = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tbPLIPARK4 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tbReplacePARK4 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.tbFindPARK4 = new System.Windows.Forms.TextBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.cbDelPARK5 = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tbPLIPARK5 = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.tbReplacePARK5 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.tbFindPARK5 = new System.Windows.Forms.TextBox();
			this.btnSetPARKSearchAndReplaceInfo = new System.Windows.Forms.Button();
			this.groupBox3.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.tabControl1);
			this.groupBox3.Controls.Add(this.btnSetPARKSearchAndReplaceInfo);
			this.groupBox3.Location = new System.Drawing.Point(3, 5);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(273, 230);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "PARK Search and Replace Setup";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(11, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(199, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "Data input must be octal : (PLI max = 40)";
			// 
			// tabControl1
			// 
			this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Location = new System.Drawing.Point(1, 61);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(266, 111);
			this.tabControl1.TabIndex = 13;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.cbDelPARK1);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.tbPLIPARK1);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.tbReplacePARK1);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.tbFindPARK1);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(258, 82);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "PARK 1";
			// 
			// cbDelPARK1
			// 
			this.cbDelPARK1.AutoSize = true;
			this.cbDelPARK1.Location = new System.Drawing.Point(7, 5);
			this.cbDelPARK1.Name = "cbDelPARK1";
			this.cbDelPARK1.Size = new System.Drawing.Size(98, 17);
			this.cbDelPARK1.TabIndex = 19;
			this.cbDelPARK1.Text = "Delete PARK 1";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(165, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 13);
			this.label3.TabIndex = 18;
			this.label3.Text = "PLI :";
			// 
			// tbPLIPARK1
			// 
			this.tbPLIPARK1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbPLIPARK1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbPLIPARK1.Location = new System.Drawing.Point(210, 47);
			this.tbPLIPARK1.MaxLength = 2;
			this.tbPLIPARK1.Name = "tbPLIPARK1";
			this.tbPLIPARK1.Size = new System.Drawing.Size(20, 13);
			this.tbPLIPARK1.TabIndex = 17;
			this.tbPLIPARK1.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PLI);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 47);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 13);
			this.label4.TabIndex = 16;
			this.label4.Text = "Replace :";
			// 
			// tbReplacePARK1
			// 
			this.tbReplacePARK1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbReplacePARK1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbReplacePARK1.Location = new System.Drawing.Point(69, 47);
			this.tbReplacePARK1.MaxLength = 11;
			this.tbReplacePARK1.Name = "tbReplacePARK1";
			this.tbReplacePARK1.Size = new System.Drawing.Size(70, 13);
			this.tbReplacePARK1.TabIndex = 15;
			this.tbReplacePARK1.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PARK);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(47, 13);
			this.label5.TabIndex = 14;
			this.label5.Text = "Current :";
			// 
			// tbFindPARK1
			// 
			this.tbFindPARK1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbFindPARK1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbFindPARK1.Location = new System.Drawing.Point(69, 28);
			this.tbFindPARK1.MaxLength = 11;
			this.tbFindPARK1.Name = "tbFindPARK1";
			this.tbFindPARK1.Size = new System.Drawing.Size(70, 13);
			this.tbFindPARK1.TabIndex = 13;
			this.tbFindPARK1.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PARK);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.cbDelPARK2);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.tbPLIPARK2);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.tbReplacePARK2);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Controls.Add(this.tbFindPARK2);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(258, 82);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "PARK 2";
			// 
			// cbDelPARK2
			// 
			this.cbDelPARK2.AutoSize = true;
			this.cbDelPARK2.Location = new System.Drawing.Point(7, 5);
			this.cbDelPARK2.Name = "cbDelPARK2";
			this.cbDelPARK2.Size = new System.Drawing.Size(98, 17);
			this.cbDelPARK2.TabIndex = 19;
			this.cbDelPARK2.Text = "Delete PARK 2";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(165, 47);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(29, 13);
			this.label6.TabIndex = 18;
			this.label6.Text = "PLI :";
			// 
			// tbPLIPARK2
			// 
			this.tbPLIPARK2.AcceptsReturn = true;
			this.tbPLIPARK2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbPLIPARK2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbPLIPARK2.Location = new System.Drawing.Point(210, 47);
			this.tbPLIPARK2.MaxLength = 2;
			this.tbPLIPARK2.Name = "tbPLIPARK2";
			this.tbPLIPARK2.Size = new System.Drawing.Size(20, 13);
			this.tbPLIPARK2.TabIndex = 17;
			this.tbPLIPARK2.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PLI);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 47);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 13);
			this.label8.TabIndex = 16;
			this.label8.Text = "Replace :";
			// 
			// tbReplacePARK2
			// 
			this.tbReplacePARK2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbReplacePARK2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbReplacePARK2.Location = new System.Drawing.Point(69, 47);
			this.tbReplacePARK2.MaxLength = 11;
			this.tbReplacePARK2.Name = "tbReplacePARK2";
			this.tbReplacePARK2.Size = new System.Drawing.Size(70, 13);
			this.tbReplacePARK2.TabIndex = 15;
			this.tbReplacePARK2.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PARK);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 28);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(47, 13);
			this.label9.TabIndex = 14;
			this.label9.Text = "Current :";
			// 
			// tbFindPARK2
			// 
			this.tbFindPARK2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbFindPARK2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbFindPARK2.Location = new System.Drawing.Point(69, 28);
			this.tbFindPARK2.MaxLength = 11;
			this.tbFindPARK2.Name = "tbFindPARK2";
			this.tbFindPARK2.Size = new System.Drawing.Size(70, 13);
			this.tbFindPARK2.TabIndex = 13;
			this.tbFindPARK2.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PARK);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.cbDelPARK3);
			this.tabPage3.Controls.Add(this.label10);
			this.tabPage3.Controls.Add(this.tbPLIPARK3);
			this.tabPage3.Controls.Add(this.label11);
			this.tabPage3.Controls.Add(this.tbReplacePARK3);
			this.tabPage3.Controls.Add(this.label12);
			this.tabPage3.Controls.Add(this.tbFindPARK3);
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(258, 82);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "PARK 3";
			// 
			// cbDelPARK3
			// 
			this.cbDelPARK3.AutoSize = true;
			this.cbDelPARK3.Location = new System.Drawing.Point(7, 5);
			this.cbDelPARK3.Name = "cbDelPARK3";
			this.cbDelPARK3.Size = new System.Drawing.Size(98, 17);
			this.cbDelPARK3.TabIndex = 19;
			this.cbDelPARK3.Text = "Delete PARK 3";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(165, 47);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 13);
			this.label10.TabIndex = 18;
			this.label10.Text = "PLI :";
			// 
			// tbPLIPARK3
			// 
			this.tbPLIPARK3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbPLIPARK3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbPLIPARK3.Location = new System.Drawing.Point(210, 47);
			this.tbPLIPARK3.MaxLength = 2;
			this.tbPLIPARK3.Name = "tbPLIPARK3";
			this.tbPLIPARK3.Size = new System.Drawing.Size(20, 13);
			this.tbPLIPARK3.TabIndex = 17;
			this.tbPLIPARK3.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PLI);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 47);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 13);
			this.label11.TabIndex = 16;
			this.label11.Text = "Replace :";
			// 
			// tbReplacePARK3
			// 
			this.tbReplacePARK3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbReplacePARK3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbReplacePARK3.Location = new System.Drawing.Point(69, 47);
			this.tbReplacePARK3.MaxLength = 11;
			this.tbReplacePARK3.Name = "tbReplacePARK3";
			this.tbReplacePARK3.Size = new System.Drawing.Size(70, 13);
			this.tbReplacePARK3.TabIndex = 15;
			this.tbReplacePARK3.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PARK);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 28);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(47, 13);
			this.label12.TabIndex = 14;
			this.label12.Text = "Current :";
			// 
			// tbFindPARK3
			// 
			this.tbFindPARK3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbFindPARK3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbFindPARK3.Location = new System.Drawing.Point(69, 28);
			this.tbFindPARK3.MaxLength = 11;
			this.tbFindPARK3.Name = "tbFindPARK3";
			this.tbFindPARK3.Size = new System.Drawing.Size(70, 13);
			this.tbFindPARK3.TabIndex = 13;
			this.tbFindPARK3.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PARK);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.cbDelPARK4);
			this.tabPage4.Controls.Add(this.label13);
			this.tabPage4.Controls.Add(this.tbPLIPARK4);
			this.tabPage4.Controls.Add(this.label14);
			this.tabPage4.Controls.Add(this.tbReplacePARK4);
			this.tabPage4.Controls.Add(this.label15);
			this.tabPage4.Controls.Add(this.tbFindPARK4);
			this.tabPage4.Location = new System.Drawing.Point(4, 25);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(258, 82);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "PARK 4";
			// 
			// cbDelPARK4
			// 
			this.cbDelPARK4.AutoSize = true;
			this.cbDelPARK4.Location = new System.Drawing.Point(7, 5);
			this.cbDelPARK4.Name = "cbDelPARK4";
			this.cbDelPARK4.Size = new System.Drawing.Size(98, 17);
			this.cbDelPARK4.TabIndex = 19;
			this.cbDelPARK4.Text = "Delete PARK 4";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(165, 47);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(29, 13);
			this.label13.TabIndex = 18;
			this.label13.Text = "PLI :";
			// 
			// tbPLIPARK4
			// 
			this.tbPLIPARK4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbPLIPARK4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbPLIPARK4.Location = new System.Drawing.Point(210, 47);
			this.tbPLIPARK4.MaxLength = 2;
			this.tbPLIPARK4.Name = "tbPLIPARK4";
			this.tbPLIPARK4.Size = new System.Drawing.Size(20, 13);
			this.tbPLIPARK4.TabIndex = 17;
			this.tbPLIPARK4.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PLI);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 47);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(53, 13);
			this.label14.TabIndex = 16;
			this.label14.Text = "Replace :";
			// 
			// tbReplacePARK4
			// 
			this.tbReplacePARK4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbReplacePARK4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbReplacePARK4.Location = new System.Drawing.Point(69, 47);
			this.tbReplacePARK4.MaxLength = 11;
			this.tbReplacePARK4.Name = "tbReplacePARK4";
			this.tbReplacePARK4.Size = new System.Drawing.Size(70, 13);
			this.tbReplacePARK4.TabIndex = 15;
			this.tbReplacePARK4.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PARK);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 28);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(47, 13);
			this.label15.TabIndex = 14;
			this.label15.Text = "Current :";
			// 
			// tbFindPARK4
			// 
			this.tbFindPARK4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbFindPARK4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbFindPARK4.Location = new System.Drawing.Point(69, 28);
			this.tbFindPARK4.MaxLength = 11;
			this.tbFindPARK4.Name = "tbFindPARK4";
			this.tbFindPARK4.Size = new System.Drawing.Size(70, 13);
			this.tbFindPARK4.TabIndex = 13;
			this.tbFindPARK4.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PARK);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.cbDelPARK5);
			this.tabPage5.Controls.Add(this.label16);
			this.tabPage5.Controls.Add(this.tbPLIPARK5);
			this.tabPage5.Controls.Add(this.label17);
			this.tabPage5.Controls.Add(this.tbReplacePARK5);
			this.tabPage5.Controls.Add(this.label18);
			this.tabPage5.Controls.Add(this.tbFindPARK5);
			this.tabPage5.Location = new System.Drawing.Point(4, 25);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(258, 82);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "PARK 5";
			this.tabPage5.BackColor = System.Drawing.Color.Transparent;
			// 
			// cbDelPARK5
			// 
			this.cbDelPARK5.AutoSize = true;
			this.cbDelPARK5.Location = new System.Drawing.Point(7, 5);
			this.cbDelPARK5.Name = "cbDelPARK5";
			this.cbDelPARK5.Size = new System.Drawing.Size(98, 17);
			this.cbDelPARK5.TabIndex = 19;
			this.cbDelPARK5.Text = "Delete PARK 5";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(165, 47);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(29, 13);
			this.label16.TabIndex = 18;
			this.label16.Text = "PLI :";
			// 
			// tbPLIPARK5
			// 
			this.tbPLIPARK5.AcceptsReturn = true;
			this.tbPLIPARK5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbPLIPARK5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbPLIPARK5.Location = new System.Drawing.Point(210, 47);
			this.tbPLIPARK5.MaxLength = 2;
			this.tbPLIPARK5.Name = "tbPLIPARK5";
			this.tbPLIPARK5.Size = new System.Drawing.Size(20, 13);
			this.tbPLIPARK5.TabIndex = 17;
			this.tbPLIPARK5.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PLI);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 47);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(53, 13);
			this.label17.TabIndex = 16;
			this.label17.Text = "Replace :";
			// 
			// tbReplacePARK5
			// 
			this.tbReplacePARK5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbReplacePARK5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbReplacePARK5.Location = new System.Drawing.Point(69, 47);
			this.tbReplacePARK5.MaxLength = 11;
			this.tbReplacePARK5.Name = "tbReplacePARK5";
			this.tbReplacePARK5.Size = new System.Drawing.Size(70, 13);
			this.tbReplacePARK5.TabIndex = 15;
			this.tbReplacePARK5.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PARK);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(6, 28);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(47, 13);
			this.label18.TabIndex = 14;
			this.label18.Text = "Current :";
			// 
			// tbFindPARK5
			// 
			this.tbFindPARK5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbFindPARK5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbFindPARK5.Location = new System.Drawing.Point(69, 28);
			this.tbFindPARK5.MaxLength = 11;
			this.tbFindPARK5.Name = "tbFindPARK5";
			this.tbFindPARK5.Size = new System.Drawing.Size(70, 13);
			this.tbFindPARK5.TabIndex = 13;
			this.tbFindPARK5.Validating += new System.ComponentModel.CancelEventHandler(this.Validate_PARK);
			// 
			// btnSetPARKSearchAndReplaceInfo
			// 
			this.btnSetPARKSearchAndReplaceInfo.Location = new System.Drawing.Point(26, 174);
			this.btnSetPARKSearchAndReplaceInfo.Name = "btnSetPARKSearchAndReplaceInfo";
			this.btnSetPARKSearchAndReplaceInfo.Size = new System.Drawing.Size(222, 42);
			this.btnSetPARKSearchAndReplaceInfo.TabIndex = 11;
			this.btnSetPARKSearchAndReplaceInfo.Text = "Accept ALL";
			this.btnSetPARKSearchAndReplaceInfo.Click += new System.EventHandler(this.button1_Click);
			// 
			// ParameterPARKSetupControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox3);
			this.MaximumSize = new System.Drawing.Size(278, 241);
			this.MinimumSize = new System.Drawing.Size(278, 241);
			this.Name = "ParameterPARKSetupControl";
			this.Size = new System.Drawing.Size(278, 241);
			this.VisibleChanged += new System.EventHandler(this.ParameterPARKSetupControl_VisibleChanged);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion

        /// <summary>
        /// Validating handler for all five PLI boxes. A blank PLI is refused only while the same
        /// tab's Replace box holds text; a non-blank PLI must parse as an octal byte no greater
        /// than 32. Example: "40" is 32 and passes, "41" is 33 and is refused. On refusal it beeps,
        /// shows a W009 warning and sets e.Cancel, which keeps the focus in the box.
        /// </summary>
        private void Validate_PLI(object sender, System.ComponentModel.CancelEventArgs e)
        {
            String strMsg;
            Boolean valid_pli = true;
            strMsg = "";

            try
            {
                // The sender is matched by reference to its tab, to find the Replace box on the
                // same page.
                if (((sender == this.tbPLIPARK1) && (tbReplacePARK1.Text != ""))  ||
                    ((sender == this.tbPLIPARK2) && (tbReplacePARK2.Text != ""))  ||
                    ((sender == this.tbPLIPARK3) && (tbReplacePARK3.Text != ""))  ||
                    ((sender == this.tbPLIPARK4) && (tbReplacePARK4.Text != ""))  ||
                    ((sender == this.tbPLIPARK5) && (tbReplacePARK5.Text != "")))
                {
                    if ("" == ((TextBox)sender).Text)
                    {
                        valid_pli = false;
                        strMsg = "Blank strings not allowed.";
                    }
                }

                if ("" != ((TextBox)sender).Text)
                {
                    // strMsg briefly holds the entry text for the conversion. It is overwritten
                    // whenever the entry is refused, so only error text reaches the message box.
                    strMsg = ((TextBox)sender).Text;
                    // MaxLength 2 limits typed entries to at most "77", which is 63, so the byte
                    // conversion cannot overflow from typing.
                    Byte pli = Convert.ToByte(strMsg, 8); // "8" is octal (base 8) 

                    if (pli > 32)
                    {
                        valid_pli = false;
                        strMsg = "PARK length cannot be greater than 32 (40 in octal) bits.";
                    }
                }
            }
            catch (Exception)
            {
                // Any character that is not an octal digit, such as 8, 9 or a letter, ends up here
                // with this message.
                valid_pli = false;
                strMsg = "Only an unsigned octal-represented byte allowed for PLI.";
            }

            if (!valid_pli)
            {
                string strMsg1 = String.Format("(CODE W009) {0}", strMsg);
                System.Console.Beep();
                Module1.MessageBeep(128); // MB_WARNING
                MessageBox.Show(strMsg1, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Validating handler shared by all ten Current and Replace boxes. Non-blank text must
        /// parse as an unsigned octal 64-bit number, so "1234" passes and "128" fails on the digit
        /// 8. Blank text passes for a Replace box but is refused for a Current box. A refusal sets
        /// e.Cancel so the focus stays in the box.
        /// </summary>
        private void Validate_PARK(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strEntry = ((TextBox)sender).Text;
            // Under Mono a closing form validates every control, those on hidden pages too: only an
            // entry on the page being shown is checked.
            if (!((TextBox)sender).Visible)
                return;
            if (strEntry != "")
            {
                try
                {
                    // Only whether this parse throws matters; the parsed value is not kept.
                    UInt64 ui64ParkValue = Convert.ToUInt64(strEntry, 8);    // "8" is octal (base 8)
                }
                catch (Exception)
                {
                    Module1.WarningMessage("(CODE W009) PARK number must be entered in octal format.");
                    e.Cancel = true;
                }
            }
            else if ((sender == this.tbFindPARK1) ||
                     (sender == this.tbFindPARK2) ||
                     (sender == this.tbFindPARK3) ||
                     (sender == this.tbFindPARK4) ||
                     (sender == this.tbFindPARK5))
            {
                // Same warning pattern as Validate_PLI: a beep, a W009 message box, then cancel.
                string strMsg = "(CODE W009) Blank strings not allowed.";
                System.Console.Beep();
                Module1.MessageBeep(128); // MB_WARNING
                MessageBox.Show(strMsg, "* WARNING *", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
        }


      /// <summary>
      /// Click handler of Accept ALL, also public. The request set is rebuilt before the summary
      /// and before sending, so a conversion error from the text boxes leaves the summary unchanged
      /// and skips the Set call. With no parent nothing happens, and the Form1 cast needs the
      /// ParameterSetupControl's own parent to be Form1.
      /// </summary>
      public void button1_Click(object sender, System.EventArgs e)
      {
        ParameterSetupControl psc=(ParameterSetupControl)Parent;
        if (psc!=null)
        {
          Form1 f1=(Form1)psc.Parent;

          // PARK Search And Replace preparation.
          this.UpdateCurrentPARK_SearchAndReplace_Information();
          this.Update_PARKs_Status();
          
	        f1.CommunicationsManager.SetPARKSearchAndReplaceInfo(this.CurrentPARK_SearchAndReplace_Information);
        }
        return;


      }

    /// <summary>
    /// Refreshes the summary each time the control becomes visible, so the parent's box describes
    /// this control's current entries. Hidden or parentless states skip the refresh.
    /// </summary>
    private void ParameterPARKSetupControl_VisibleChanged(object sender, System.EventArgs e)
    {
      ParameterSetupControl psc=(ParameterSetupControl)Parent;
      if ( this.Visible==true && null != psc)
      {
        Update_PARKs_Status();
      }
    }

    /// <summary>
    /// With disposing true, components are released first and base.Dispose runs in finally, so the
    /// base cleanup still happens if CleanUp throws. Finalizer calls go straight to the base.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        try
        {
          CleanUp();
        }
        finally
        {
          base.Dispose(disposing);
        }
      }
      else
        base.Dispose(disposing);          
    }

    /// <summary>
    /// Parameterless delegate type that BeginInvoke needs in order to wrap
    /// Delegate_UpdateWithCurrentPARKReadValues.
    /// </summary>
    private delegate void Update_Delegate();
  }
}
