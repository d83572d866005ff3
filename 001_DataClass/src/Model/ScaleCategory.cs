/*
 * Serializable record naming a category and holding its item IDs as one string, which starts
 * empty.
 */
using System;
namespace DataClass.Model
{
    [Serializable ]
    public class ScaleCategory
    {
        public ScaleCategory()
        {
            this.ID = 0;
            this.CategoryName = "";
            this.ItemIds = "";
        }
        public long ID { get; set; }

        public string CategoryName { get; set; }

        public string ItemIds { get; set; }
    }
}
