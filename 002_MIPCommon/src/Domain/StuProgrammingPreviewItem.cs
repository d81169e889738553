/*
 * Holds one named, indexed preview entry with an untyped command object.
 */
using System.ComponentModel;

namespace MIPCommon.Domain
{
    [System.Serializable]
    public class StuProgrammingPreviewItem
    {
        public StuProgrammingPreviewItem()
        {            
        }

        public string Name { get; set; }
        /// <summary>
        /// Lets a property grid expand the command's own properties.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public object STUCommand { get; set; }
        public int Index { get; set; }
    }
}
