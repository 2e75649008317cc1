using System;
using System.Collections.Generic;
using System.Linq;

namespace CAN_Engine_Processor
{
    /// <summary>
    /// A node in the rule tree. It is in error if it is flagged, has fewer children than
    /// NeededChildren, or has any child in error.
    /// </summary>
    class CAN_Engine_Base_Object
    {
        public List<CAN_Engine_Base_Object> Children;
        public int NeededChildren;
        public bool Have_Error;
        public String Rule_Releated_Parameters_List;       // RRPL

        public CAN_Engine_Base_Object(int NumberOfChildren)
        {
            Children = new List<CAN_Engine_Base_Object>();
            NeededChildren = NumberOfChildren;
            Have_Error = false;
            Rule_Releated_Parameters_List = "";
        }

        public CAN_Engine_Base_Object Get_Child(int Index)
        {
            if (Index < Children.Count) return Children[Index];
            else return null;
        }

        public int Get_Total_Children()
        {
            return Children.Count;
        }

        public int Get_Needed_Children()
        {
            return NeededChildren;
        }

        /// <summary>
        /// A null child is not stored. The node is flagged as in error instead.
        /// </summary>
        public virtual void Add_Child (CAN_Engine_Base_Object Child)
        {
            if (Child == null)
            {
                Have_Error = true;
                return;
            }
            Children.Add(Child);
        }

        public virtual String Get_Display_Text()
        {
            return "ERROR";
        }

        public virtual String Get_Binary_Data()
        {
            return "ERROR";
        }

        public virtual bool Get_Error()
        {
            int Children_Cnt = Children.Count;

            if (Have_Error) return true;

            if (NeededChildren > Children_Cnt) return true;

            for (int i = 0; i < Children_Cnt; i++)
            {
                if (Children[i].Get_Error()) return true;
            }

            return false;
        }

        /// <summary>
        /// Joins this node's list with its children's lists, depth first in the order the children
        /// were added.
        /// </summary>
        public virtual String Get_Rule_Releated_Parameters_List()
        {
            int Children_Cnt = Children.Count;
            String RRPL = this.Rule_Releated_Parameters_List;

            for (int i = 0; i < Children_Cnt; i++)
            {
                RRPL += Children[i].Get_Rule_Releated_Parameters_List();
            }

            return RRPL;
        }
    }


    class CAN_Engine_Raw_Value : CAN_Engine_Base_Object       // any Number value
    {
        public int Value;

        /// <summary>
        /// Text that is not a valid Int32 gives the value 0 and flags the node as in error.
        /// </summary>
        public CAN_Engine_Raw_Value(String MyValue) : base(0)
        {
            try
            {
                Value = System.Convert.ToInt32(MyValue);
            }
            catch (Exception)
            {
                Value = 0;          // default
                Have_Error = true;
            }           
        }

        public override String Get_Display_Text()
        {
            return Value.ToString();
        }
    }
}
