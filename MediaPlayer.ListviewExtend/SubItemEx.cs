/*
 * Subitem carrying the URL that ListViewEx parses for size and name; ToListViewItem wraps it as
 * the first subitem of a new item, the one ListViewEx reads on mouse-up.
 */
using System.Windows.Forms;

namespace MediaPlayer.ListviewExtend
{        
    /**
    *子项结构可扩展
    */  
    public class SubItemEx : ListViewItem.ListViewSubItem
    {
        public string URL { get; set; }        

        /**
        *效用为从SubItemEx的实例中创建列表项
        */  
        public ListViewItem ToListViewItem()
        {
            // 创建列表项的实例
            ListViewItem tempListViewItem = new ListViewItem();
            // 将此的实例添加到列表项中
            tempListViewItem.SubItems[0] = this;

            return tempListViewItem;
        }


        public SubItemEx()//定义了ListViewEx类中Item项
        { 
        }
    }
}
