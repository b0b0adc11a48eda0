/*
 * Holds shared enums and a status-bar event delegate for the administration UI, plus helpers for
 * Xceed grid columns. Two comparers change how column strings are sorted: one compares the strings
 * reversed, the other compares email addresses by their domain parts from the last one back. Two
 * cell viewers draw an icon from an ImageList instead of text, centred in the cell. The icon index
 * comes from an int cell value directly, or from a bool mapped to two preset indices.
 */
using System;
using System.Collections;
using Xceed.Grid;
using Xceed.Grid.UIStyle;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    #region misc
    /// <summary>
    /// Each value is a distinct power of two, so the values occupy separate bits.
    /// </summary>
    public enum PP_OpenAttachmentEnum
    {
        Open = 0x02,
        SaveToDisk = 0x04
    }

    public enum PP_MessageSplitEnum
    {
        No = 1,
        RecommendedWhenNotGlobal = 2,
        Recommended = 3,
        Required = 4
    }

    /// <summary>
    /// Each value is a distinct single bit, from 0x02 to 0x20.
    /// </summary>
    public enum PP_RuleTypeExEnum
    {
        ContentRule = 0x02,
        FileRule = 0x04,
        DisclaimerRule=0x08,
        CompressionRule=0x10,
        GeneralRule=0x20
    }


    /// <summary>
    /// Unknown is zero and the other values are distinct single bits.
    /// </summary>
    public enum PP_LicenseTypeEnum
    {
        Unknown=0x00,
        Trial = 0x01,
        AntiSpam = 0x02,
        Disclaimers = 0x04,
        Zip = 0x08,
        Enterprise = 0x10,
        Archiving = 0x20
    }

    /// <summary>
    /// Types of components to display
    /// </summary>
    public enum PP_ComponentTypeEnum
    {
        Normal = 2,
        OptionsContainer = 4,
        OptionsComponent = 8
    }


    #endregion


    public enum PP_LogTypeEnum
    {
        Information = 0,
        Warning = 1,
        Error = 2,
        Exception = 3,
    }



    #region StatusBarUpdateEvent stuff
    public delegate void PP_StatusBarUpdateEventHandler(object sender, PP_StatusBarUpdateEventArgs e);
    #endregion


    #region XceedRightToLeftComparer
    /// <summary>
    /// used for sorting strings in columns
    /// </summary>
    public class XceedRightToLeftComparer : IComparer 
    {
        public XceedRightToLeftComparer()
        {
        }
        #region IComparer Members
        /// <summary>
        /// Compares the reversed strings, so strings are ordered by their last characters first:
        /// "ab" and "cb" become "ba" and "bc", so "ab" sorts first. Any non-string pair counts as
        /// equal.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            if( x is string && y is string )
            {
                string revX = MiscUtils.ReverseString((string)x);
                string revY = MiscUtils.ReverseString((string)y);

                return revX.CompareTo(revY);
            }

            return 0;
        }
        #endregion
    }
    #endregion

    #region XceedEMailAddressComparer
    /// <summary>
    /// used for sorting strings in columns
    /// </summary>
    public class XceedEMailAddressComparer : IComparer 
    {
        public XceedEMailAddressComparer()
        {
        }
        #region IComparer Members
        int IComparer.Compare(object x, object y)
        {
            if( x is string && y is string )
            {
                string[] tempX=(x as string).Replace("@", ".").Split(".".ToCharArray());
                string xString="";
                string[] tempY=(y as string).Replace("@", ".").Split(".@".ToCharArray());
                string yString="";
                // Walks the parts from last to first.
                for(int i=tempX.Length; i>0; i--)
                {
                    xString+=tempX[i-1] + ".";
                }
                for(int i=tempY.Length;i>0; i--)
                {
                    yString+=tempY[i-1] + ".";
                }
                return xString.CompareTo(yString);
            }
            return 0;
        }
        #endregion
    }
        #endregion


}


//--------------------custom viewer for xceed column that draws images instead of text

namespace Xceed.Grid
{
    public class ImageViewer : ICellViewer
    {
        private System.Windows.Forms.ImageList m_image=null;

        public ImageViewer(System.Windows.Forms.ImageList image)
        {
            m_image=image;
        }
        public System.Windows.Forms.ImageList Images
        {
            get
            {
                return m_image;
            }
        }

        /// <summary>
        /// Row height follows the first image in the list. The -1 from GetFittedWidth gives no
        /// fitted width.
        /// </summary>
        int ICellViewer.GetFittedHeight(Cell cell, AutoHeightMode mode)
        {
            return m_image.Images[0].Height;
        }
        int ICellViewer.GetFittedWidth(Cell cell)
        {
            return -1;
        }
        bool ICellViewer.PaintCellValue(GridPaintEventArgs e,Cell cell)
        {
            int IconWidth=m_image.Images[0].Width;
            // Centres the icon horizontally. For example, a 40-pixel cell with a 16-pixel icon
            // leaves 12 pixels on the left.
            int LeftSpace=(cell.DisplayRectangle.Width-IconWidth)/2;
            if(m_image!=null && cell.Value is int)
            {
                try
                {
                    // The cell's int value is used directly as the image index. The icon is
                    // stretched to the full row height.
                    e.Graphics.DrawImage(m_image.Images[(int)cell.Value], e.DisplayRectangle.X+LeftSpace,e.DisplayRectangle.Y,IconWidth,e.DisplayRectangle.Height);
                }
                catch
                {
                }

                // Returns true even when drawing threw and was swallowed. Only non-int values
                // return false.
                return true;
            }
            return false;
        }
    }


    public class ImageViewerBool : ICellViewer
    {
        private System.Windows.Forms.ImageList m_image=null;
        /// <summary>
        /// Image indices drawn for true and false cell values.
        /// </summary>
        private int m_true=0;
        private int m_false=0;

        public ImageViewerBool(System.Windows.Forms.ImageList image, int TrueNo, int FalseNo)
        {
            m_image=image;
            m_true=TrueNo;
            m_false=FalseNo;
        }

        public System.Windows.Forms.ImageList Images
        {
            get
            {
                return m_image;
            }
        }

        int ICellViewer.GetFittedHeight(Cell cell, AutoHeightMode mode)
        {
            return m_image.Images[0].Height;
        }
        int ICellViewer.GetFittedWidth(Cell cell)
        {
            return -1;
        }
        bool ICellViewer.PaintCellValue(GridPaintEventArgs e,Cell cell)
        {
            int IconWidth=m_image.Images[0].Width;
            int LeftSpace=(cell.DisplayRectangle.Width-IconWidth)/2;
            if(m_image!=null && cell.Value is bool)
            {
                try
                {
                    // Picks the true or false icon index. Otherwise it is drawn and centred the
                    // same way as in ImageViewer.
                    e.Graphics.DrawImage(m_image.Images[(bool)cell.Value ? m_true : m_false], e.DisplayRectangle.X+LeftSpace,e.DisplayRectangle.Y,IconWidth,e.DisplayRectangle.Height);
                }
                catch
                {
                }

                return true;
            }
            return false;
        }
    }
}
