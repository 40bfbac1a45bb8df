/*
 * Holds display elements, a minimum row count that is 0 with the parameterless constructor, and
 * optional margins that stay null unless set.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DalviDor.Standalone
{
    public class FlexibleDisplay
    {
        public FlexibleDisplay(int minimumRows)
        {
            this.MinRows = minimumRows;
        }

        public FlexibleDisplay()
            : this(0)
        {
        }

        public int MinRows;
        public Size? ContainerMargins = null;
        public Size? ElementMargins = null;

        public List<FlexibleDisplayElement> Elements = new List<FlexibleDisplayElement>();
    }
}
