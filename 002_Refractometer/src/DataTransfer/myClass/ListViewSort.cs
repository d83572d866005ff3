/*
 * Orders ListView items by the text of the sub-item at Col, using string.Compare. The result is
 * negated when Desc is set. The defaults are column 0, ascending.
 */
using System.Collections;
using System.Windows.Forms;

namespace DataTransfer.myClass
{
    public class ListViewSort : IComparer
    {
        private int m_col;
        private bool m_desc;
        public ListViewSort()
        {
            m_col = 0;
            m_desc = false;
        }
        public int Col
        {
            get
            {
                return m_col;
            }
            set
            {
                m_col = value;
            }
        }
        public bool Desc
        {
            get
            {
                return m_desc;
            }
            set
            {
                m_desc = value;
            }
        }
        public int Compare(object x, object y)
        {
            int res;

            // Both arguments must be ListViewItem and have at least Col + 1 sub-items; otherwise
            // the cast or the index throws.
            res = string.Compare(((ListViewItem)(x)).SubItems[m_col].Text, ((ListViewItem)(y)).SubItems[m_col].Text);
            if (m_desc)
            {
                return -res;
            }
            else
            {
                return res;
            }

        }
    }
}
