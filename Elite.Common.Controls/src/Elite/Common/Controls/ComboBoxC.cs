/*
 * Extends a WinForms combo box whose items are ComboxObject entries that can be looked up by ID,
 * code, name or typed mnemonic. Each item added through AddItem goes both into the visible Items
 * and into a private backup list, so Enter-key filtering can shrink Items and later rebuild them
 * from the backup. Opening the dropdown sets every item's ShowCode so entries render as
 * "Name[Code]"; closing it clears the flag so only the name shows. A flag suppresses
 * SelectedIndexChanged while those handlers rebuild and refresh the list, and the read-only
 * Selected* properties read fields of the selected ComboxObject.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Elite.Common.Controls
{
   /// <summary>
   /// ComboBox 的摘要说明。
   /// </summary>
   public class ComboBoxC : ComboBox
   {
      #region 构造函数
      public ComboBoxC() : base()
      {
      }
      #endregion

      #region 属性和变量

      /// <summary>
      /// Full list of items added through AddItem; OnKeyPress and OnDropDown rebuild Items from it,
      /// so items put straight into Items are not part of it.
      /// </summary>
      ArrayList _BackupItems = new ArrayList();
      /// <summary>
      /// Set by OnKeyPress after it has filtered Items; the next OnDropDown reloads every backup
      /// item into Items and clears it again.
      /// </summary>
      bool _bDropDownMyself = false;
      /// <summary>
      /// True while the dropdown handlers rewrite or refresh items, so that OnSelectedIndexChanged
      /// returns before raising the event.
      /// </summary>
      bool _bOnDropDown = false;
      private static readonly object EVENT_DATASOURCECHANGED = new object();
      #endregion

     #region 公共方法
      public void Clear()
      {
         // The backup list is replaced as well, so a later Enter lookup cannot bring back items
         // that were cleared.
         _BackupItems = new ArrayList();
         this.Items.Clear();
      }

      /// <summary> 
      /// 判断文本中是否有非英文的任何文字
      /// </summary>
      /// <returns></returns>
      private bool HaveChineseLetter()
      {
         bool bReturn = false;
         char[] arrText = this.Text.ToCharArray();
         char Letter;
         foreach(char ch in arrText)
         {
            Letter = ch;
            // Returns true at the first character whose code point is above 0x4E00, the start of
            // the CJK Unified Ideographs block; "abc" gives false.
            if (Convert.ToInt32(Letter) > 0x4e00)
            {
               bReturn = true;
               break;
            }
         }

         return bReturn;
      }

      /// <summary>
      /// 增加执行添加
      /// </summary>
      /// <param name="sText"></param>
      /// <param name="sValue"></param>
      public void AddItem(string sText, string sValue)
      {
         ComboxObject obj = new ComboxObject();
         obj.ID = sValue;
         obj.Name = sText;
         // Both lists get the same object, so a ShowCode change made through one list shows in the
         // other.
         _BackupItems.Add(obj);
         this.Items.Add(obj);
      }

      /// <summary>
      /// 增加执行添加
      /// </summary>
      public void AddItem(string sID, string sName, string sCode, string sInputCode, string sTag)
      {
         ComboxObject obj = new ComboxObject();
         obj.ID = sID;
         obj.Name = sName;
         obj.Code = sCode;
         obj.InputCode = sInputCode;
         obj.Tag = sTag;
         _BackupItems.Add(obj);
         this.Items.Add(obj);
      }


      /// <summary>
      /// 增加执行添加
      /// </summary>
      /// <param name="item"></param>
      public void AddItem(ComboxObject item)
      {
         _BackupItems.Add(item);
         this.Items.Add(item);
      }


      /// <summary>
      /// 刷新下 以便排序
      /// 只是数据集时调用
      /// </summary>
      public void RefreshItem()
      {
         // RefreshItems re-reads each item's ToString, so the displayed text picks up ShowCode
         // changes.
         RefreshItems();
      }

      #region 数据定位
      /// <summary>
      /// 通过ID定位
      /// </summary>
      /// <param name="sValue"></param>
      /// <param name="sName"></param>
      public void SelectItemByID(string sValue, string sName)
      {
         // Despite its name, bIsNoItem becomes true when a match is found; the loop does not
         // break, so with duplicate IDs the last match stays selected, and with none sName is
         // shown as free text.
         bool bIsNoItem = false;
         foreach(object item in this.Items)
         {
            if((item as ComboxObject).ID == sValue)
            {
               this.SelectedItem = item;
               bIsNoItem = true;
            }
         }

         if(!bIsNoItem)
            this.Text = sName;
      }

      public void SelectItemByCode(string sValue, string sName)
      {
         bool bIsNoItem = false;
         foreach(object item in this.Items)
         {
            if((item as ComboxObject).Code == sValue)
            {
               this.SelectedItem = item;
               bIsNoItem = true;
            }
         }

         if(!bIsNoItem)
            this.Text = sName;
      }

      /// <summary>
      /// No fallback text here; when several names match, the last one stays selected.
      /// </summary>
      public void SelectItemByName(string sName)
      {
         foreach(object item in this.Items)
         {
            if((item as ComboxObject).Name == sName)
            {
               this.SelectedItem = item;
            }
         }
      }
      #endregion

      #region 简单赋值 取值
      public string SelectedCode
      {
         get
         {
            // Each Selected* property returns "" rather than null when nothing is selected.
            if(SelectedItem == null)
               return "";
            else
               return (SelectedItem as ComboxObject).Code;
         }
      }

      public string SelectedID
      {
         get
         {
            if(SelectedItem == null)
               return "";
            else
               return (SelectedItem as ComboxObject).ID;
         }
      }

      public string SelectedTag
      {
         get
         {
            if(SelectedItem == null)
               return "";
            else
               return (SelectedItem as ComboxObject).Tag;
         }
      }
      public string SelectedInputCode
      {
         get
         {
            if(SelectedItem == null)
               return "";
            else
               return (SelectedItem as ComboxObject).InputCode;
         }
      }
      #endregion 
      #endregion

      #region 事件覆盖

      protected override void OnDropDown(EventArgs e)
      {
         base.OnDropDown(e);
         _bOnDropDown = true;
         if(this.Items.Count > 0)
         {
            if (this.Items[0] as ComboxObject == null) return;
            // An empty Code on the first item is taken to mean the list carries no codes, so the
            // "Name[Code]" display is skipped.
            if((this.Items[0] as ComboxObject).Code == string.Empty)
            {
               _bOnDropDown = false;
               return;
            }
         }
         // After an Enter lookup the full backup list is reloaded before display.
         if(_bDropDownMyself)
         {
            this.Items.Clear();
            foreach(object item in _BackupItems)
            {
               ComboxObject temp = (item as ComboxObject);
               temp.ShowCode = true;
               this.Items.Add(item);
            }
            _bDropDownMyself = false;
         }
         

         foreach(object item in this.Items)
         {
            (item as ComboxObject).ShowCode = true;
         }
         this.RefreshItems();
         _bOnDropDown = false;
      }

      /// <summary>
      /// Reverses OnDropDown: items go back to showing only Name, and SelectAll highlights the text
      /// so the next keystrokes replace it.
      /// </summary>
      protected override void OnDropDownClosed(EventArgs e)
      {
         try
         {
            _bOnDropDown = true;
            // EndUpdate sits in the finally block, so painting resumes on the early returns too.
            BeginUpdate();
            if(this.Items.Count > 0)
            {
               if (this.Items[0] as ComboxObject == null)
               {
                  _bOnDropDown = false;
                  return;
               }
               if ((this.Items[0] as ComboxObject).Code == string.Empty)
               {
                  _bOnDropDown = false;
                  return;
               }
            }
            if(this.Items.Count > 0)
            {
               foreach(object item in this.Items)
               {
                  (item as ComboxObject).ShowCode = false;
               }
            }
            this.RefreshItems();
            SelectAll();
            _bOnDropDown = false;

         }
         finally
         {
            EndUpdate();
         }
      }

      /// <summary>
      /// Enter either selects an exact match or narrows the list by prefix; other keys only clear
      /// the current selection. For non-Enter keys base.OnKeyPress is not called here.
      /// </summary>
      protected override void OnKeyPress(KeyPressEventArgs e)
      {
         //如果按回车则清除原来的值 重新比较
         if(e.KeyChar == '\r')
         {
            // Only the first item's type is checked before the whole list is enumerated as
            // ComboxObject.
            if(this.Items.Count > 0 && this.Items[0].GetType() != typeof(ComboxObject)) return;

           foreach(ComboxObject item in this.Items)
           {
              // Same format as ComboxObject.ToString, so with Name "Aspirin" and Code "ASP" both
              // "Aspirin[ASP]" and "Aspirin" select that item.
              string szCode = item.Name + "[" + item.Code + "]" ;
              if(szCode == this.Text || this.Text == item.Name)
              {
                 item.ShowCode = false;
                 this.SelectedItem = item;
                 this.SelectAll();
                 base.OnKeyPress (e);
                 return;
              }
           }
            
            //匹配显示可用的
            this.Items.Clear();
            foreach(ComboxObject item in _BackupItems)
            {
               // Case-insensitive prefix test on Code or InputCode: text "as" keeps an item with
               // code "ASP". Empty text matches every item, because IndexOf of an empty string
               // returns 0.
               if(item.Code.ToLower().IndexOf(this.Text.ToLower()) == 0 || item.InputCode.ToLower().IndexOf(this.Text.ToLower()) == 0)
               {
                  item.ShowCode = true;
                  this.Items.Add(item);
               }
            }

            // With several matches the dropdown is opened and the key is marked handled.
            if(this.Items.Count > 1)
            {
               _bDropDownMyself = true;
               DroppedDown = true;
               e.Handled = true;
            }
            else if(this.Items.Count == 1)
            {
               (this.Items[0] as ComboxObject).ShowCode = false;
               // A single match is selected directly and shown by name only.
               this.SelectedIndex = 0;
               this.SelectAll();
               this._bDropDownMyself = true;
               e.Handled = true;
               base.OnKeyPress (e);
            }
            else
            {
               // No match: the whole backup list is put back and the key is passed on unhandled.
               foreach(ComboxObject item in _BackupItems)
               {
                     this.Items.Add(item);
               }
               e.Handled = false;
               base.OnKeyPress(e);
            }
            
         }
         else
         {
            if(this.Items.Count > 0 && this.Items[0].GetType() != typeof(ComboxObject)) return;
            
            // Typing any other key drops the selection, so the Selected* properties return ""
            // until a new item is chosen.
            SelectedItem = null;
         }
          
      }

      /// <summary>
      /// base.OnTextChanged is not called, so this override does not raise TextChanged.
      /// </summary>
      protected override void OnTextChanged(EventArgs e)
      {
      }

      protected override void OnSelectedIndexChanged(EventArgs e)
      {
         if(_bOnDropDown) return;
         base.OnSelectedIndexChanged(e);
      }

      #endregion
	}

   /// <summary>
   /// ComboBoxC列表项任意类型
   /// </summary>
   public class ComboxObject
   {
      #region 属性
      /// <summary>
      /// Every field starts as string.Empty, so the comparisons in ComboBoxC meet an empty string,
      /// not null, unless null is assigned.
      /// </summary>
      string _Name = string.Empty;
      string _ID = string.Empty;
      string _Code = string.Empty;
      string _InputCode = string.Empty;
      string _Tag = string.Empty;
      bool _bShowCode = false;

      #endregion

      #region 构造函数
      public ComboxObject()
      {
         
      }
      #endregion

      #region 公共属性
   
      /// <summary>
      /// Holds any caller object; ComboBoxC never reads it.
      /// </summary>
      public object ObjectTag { get; set; }

      /// <summary>
      /// Toggled by ComboBoxC to switch ToString between "Name" and "Name[Code]".
      /// </summary>
      public bool ShowCode
      {
         get
         {
            return _bShowCode;
         }
         set
         {
            _bShowCode = value;
         }
      }

      /// <summary>
      /// 名称
      /// </summary>
      public string Name
      {
         get
         {
            return _Name;
         }
         set
         {
            _Name = value;
         }
      }

      /// <summary>
      /// ID
      /// </summary>
      public string ID
      {
         get
         {
            return _ID;
         }
         set
         {
            _ID = value;
         }
      }

      /// <summary>
      /// 代码
      /// </summary>
      public string Code
      {
         get
         {
            return _Code;
         }
         set
         {
            _Code = value;
         }
      }

      /// <summary>
      /// 助记符
      /// </summary>
      public string InputCode
      {
         get
         {
            return _InputCode;
         }
         set
         {
            _InputCode = value;
         }
      }

      /// <summary>
      /// 附加数据
      /// </summary>
      public string Tag
      {
         get
         {
            return _Tag;
         }
         set
         {
            _Tag = value;
         }
      }

      #endregion

      /// <summary>
      /// The combo box shows items through ToString: Name "Aspirin", Code "ASP" and ShowCode true
      /// give "Aspirin[ASP]"; an empty Code gives "Aspirin" whatever ShowCode is.
      /// </summary>
      public override string ToString()
      {
         if(_Code != string.Empty && _bShowCode)
            return string.Format("{0}[{1}]",_Name,_Code);
         else
            return _Name;
      }
   }
}
