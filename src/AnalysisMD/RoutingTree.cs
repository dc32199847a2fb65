/*
 * Shows a routing tree (a PC root with receiver nodes and transmitter nodes below them) next to a
 * list of transmitters that are not placed in the tree, and lets the user move transmitters
 * between and within the two by drag and drop. The constructor subscribes the drag, mouse and
 * owner-draw handlers of both controls, and RootingTreeView fills the list from
 * m_nodNoneTransmitter and the tree from m_nodPC. A drop first passes the DragOver checks (tree
 * level, receiver capacity, duplicate IDs). IsChangeRooting then asks the user to confirm, backs
 * up the affected receiver's subtree into m_nodReceiverBackUp and raises ChangeRooting, and only
 * after that is the node moved. UndoReceiverSetting restores a receiver from that backup. All
 * painting is custom: each row gets an icon, a filled box with ID and name rows, connector lines
 * and status icons chosen from the receiver and transmitter data.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace AnalysisMD
{
    /// <summary>
    /// Holds no tree data of its own beyond the PC root, the backups and the list array; the owner
    /// supplies m_data and the node arrays through the properties before calling RootingTreeView.
    /// </summary>
    public class RoutingTree
    {

        /// <summary>
        /// Vertical inset in pixels above and below each drawn box, icon and connector so adjacent
        /// rows don't touch; with an item height of 47, the boxes come out 44 pixels tall (47 - (2
        /// + 2 - 1)).
        /// </summary>
        const int OffsetY = 2;

        /// <summary>
        /// While either logging flag is set, both drop handlers refuse any change with a message
        /// box; the auto flag also adds a second confirmation in both IsChangeRooting overloads.
        /// </summary>
        private bool m_ismanualLogging = false;
        private bool m_isautoLogging = false;

        private ExTreeNode m_nodPCBackUp = new ExTreeNode();
        /// <summary>
        /// Root of the displayed tree; RootingTreeView re-adds this same node as the only top-level
        /// node each time it runs.
        /// </summary>
        private ExTreeNode m_nodPC = new ExTreeNode();
        /// <summary>
        /// One backup slot per receiver, indexed by ReceiverNo - 1, so receiver numbers must run
        /// from 1 to 6; IsChangeRooting fills a slot when a receiver enters route-change mode and
        /// UndoReceiverSetting puts its children back from it.
        /// </summary>
        private ExTreeNode[] m_nodReceiverBackUp = new ExTreeNode[6];
        /// <summary>
        /// Transmitters shown in the list view rather than in the tree; null entries are skipped
        /// when the list is built.
        /// </summary>
        private ExTreeNode[] m_nodNoneTransmitter = new ExTreeNode[0] { };

        /// <summary>
        /// These menus are not attached permanently; SelectNodeContectStatus and
        /// lstRooting_MouseClick swap them onto the controls according to what was clicked.
        /// </summary>
        ContextMenuStrip cmsPC = new ContextMenuStrip();
        ContextMenuStrip cmsReceiverMenu = new ContextMenuStrip();
        ContextMenuStrip cmsTransmitterMenu = new ContextMenuStrip();
        ContextMenuStrip cmsList = new ContextMenuStrip();

        /// <summary>
        /// Set true whenever a route change is confirmed and cleared only by CompleteSetting; the
        /// owner reads it through p_isLogCancel.
        /// </summary>
        private bool m_islogcancel = false;

        protected GlobalData m_data = null;

        /// <summary>
        /// When false, terminal transmitters draw with the plain icon whatever their warnings or
        /// lost log data.
        /// </summary>
        private bool m_iswarningStart = true;

        /// <summary>
        /// Used by AddNoRegList to record in the operation history which transmitters were moved
        /// into the list.
        /// </summary>
        private ThreadDB m_dbthread = new ThreadDB();

        /// <summary>
        /// Receives exceptions caught by the event and drawing handlers, which log them and carry
        /// on instead of rethrowing.
        /// </summary>
        private clsDebugLog m_debug = new clsDebugLog();

        ExTreeView treeNetwork = null;

        ListView lstRooting = null;

        ImageList imgList = null;

        /// <summary>
        /// Cursor chosen when a drag starts (tree MouseDown or list ItemDrag) and applied by both
        /// GiveFeedback handlers.
        /// </summary>
        Cursor m_cursor = null;

        /// <summary>
        /// Created lazily by GetDragCursor and reused for every later drag.
        /// </summary>
        Cursor m_dragCursor = null;

        /// <summary>
        /// Horizontal connector length, computed from the first root node's geometry and shared by
        /// every row drawn after it.
        /// </summary>
        int m_linelength = 0;

        frmReceiverSetting m_frmBaseSetting = new frmReceiverSetting();

        frmManualCom m_frmExtention = new frmManualCom();
        #region Properties

        public ExTreeNode p_PCNode
        {
            get { return m_nodPC; }
            set { m_nodPC = value; }

        }
        public ExTreeNode[] p_nodReceiverBackUp
        {
            get { return m_nodReceiverBackUp; }
            set { m_nodReceiverBackUp = value; }
        }

        public ExTreeNode[] p_nodNoneTransmitter
        {
            get { return m_nodNoneTransmitter; }
            set { m_nodNoneTransmitter = value; }
        }

        public ContextMenuStrip p_cmsPC
        {
            get { return this.cmsPC; }
            set { this.cmsPC = value; }
        }

        public ContextMenuStrip p_cmsReceiverMenu
        {
            get { return this.cmsReceiverMenu; }
            set { this.cmsReceiverMenu = value; }
        }

        public ContextMenuStrip p_cmsTransmitterMenu
        {
            get { return this.cmsTransmitterMenu; }
            set { this.cmsTransmitterMenu = value; }
        }

        public ContextMenuStrip p_cmsList
        {
            get { return this.cmsList; }
            set { this.cmsList = value; }
        }

        /// <summary>
        /// Set by the owner while logging runs; both DragDrop handlers refuse drops while it is
        /// true.
        /// </summary>
        public bool p_isManualLogging
        {
            get { return this.m_ismanualLogging; }
            set { this.m_ismanualLogging = value; }
        }

        public bool p_isAutoLogging
        {
            get { return this.m_isautoLogging; }
            set { this.m_isautoLogging = value; }
        }

        public bool p_isLogCancel
        {
            get { return this.m_islogcancel; }
            set { this.m_islogcancel = value; }
        }

        public bool p_isWarningStart
        {
            get { return this.m_iswarningStart; }
            set { this.m_iswarningStart = value; }
        }

        public GlobalData p_data
        {
            get { return this.m_data; }
            set { this.m_data = value; }
        }

        public ThreadDB p_DBThread
        {
            get { return this.m_dbthread; }
            set { this.m_dbthread = value; }
        }


        public GlobalData GetData()
        {
            return this.m_data;
        }
        #endregion


        /// <summary>
        /// Keeps the three controls and subscribes the handlers below; the backup slots are filled
        /// with empty nodes so that they are non-null before any backup is taken.
        /// </summary>
        public RoutingTree(ExTreeView treeNetwork, ListView lstRooting, ImageList imgList)
        {

            this.treeNetwork = treeNetwork;
            this.lstRooting = lstRooting;
            this.imgList = imgList;

            for (int i = 0; i < m_nodReceiverBackUp.Length; i++)
            {
                m_nodReceiverBackUp[i] = new ExTreeNode();
            }

            // The tree handlers cover dragging tree nodes and accepting list items; the list
            // handlers let tree nodes be dropped back into the list.
            this.treeNetwork.ItemDrag += new ItemDragEventHandler(treeNetwork_ItemDrag);
            this.treeNetwork.DragDrop += new DragEventHandler(treeNetwork_DragDrop);
            this.treeNetwork.DragOver += new DragEventHandler(treeNetwork_DragOver);
            this.treeNetwork.GiveFeedback += new GiveFeedbackEventHandler(treeNetwork_GiveFeedback);
            this.treeNetwork.MouseDown += new MouseEventHandler(treeNetwork_MouseDown);
            this.treeNetwork.DrawNode += new DrawTreeNodeEventHandler(treeNetwork_DrawNode);
            this.treeNetwork.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeNetwork_NodeMouseClick);
            this.treeNetwork.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeNetwork_NodeMouseDoubleClick);
            
            this.lstRooting.MouseClick += new MouseEventHandler(lstRooting_MouseClick);
            this.lstRooting.ItemDrag += new ItemDragEventHandler(lstRooting_ItemDrag);
            this.lstRooting.DragDrop += new DragEventHandler(lstRooting_DragDrop);
            this.lstRooting.DragEnter += new DragEventHandler(lstRooting_DragEnter);
            this.lstRooting.DragOver += new DragEventHandler(lstRooting_DragOver);
            this.lstRooting.GiveFeedback += new GiveFeedbackEventHandler(lstRooting_GiveFeedback);
            
        }

        #region List events

        /// <summary>
        /// Offers the list menu only when there is at least one item for it to act on.
        /// </summary>
        private void lstRooting_MouseClick(object sender, MouseEventArgs e)
        {
            if (lstRooting.Items.Count > 0)
            {
                lstRooting.ContextMenuStrip = cmsList;
            }
            else
            {
                lstRooting.ContextMenuStrip = null;
            }
        }
        /// <summary>
        /// On first use, builds the cursor from the icon resource at half its width and height. The
        /// using blocks dispose the icon and the bitmaps, while the resulting cursor is cached in
        /// m_dragCursor and returned on later calls.
        /// </summary>
        private Cursor GetDragCursor()
        {
            if (m_dragCursor == null)
            {
                using (Icon ico = AnalysisMD.Properties.Resources.icon_送)
                using (Bitmap bmp = ico.ToBitmap())
                using (Bitmap icoimage = new Bitmap(bmp, bmp.Width / 2, bmp.Height / 2))
                {
                    m_dragCursor = new Cursor(icoimage.GetHicon());
                }
            }
            return m_dragCursor;
        }
        /// <summary>
        /// Starts a drag of a list item with the left button only; the ExListViewItem itself is the
        /// drag data, which is what the tree's DragOver and DragDrop test for.
        /// </summary>
        private void lstRooting_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            ListView lv = (ListView)sender;
            this.m_cursor = GetDragCursor();
            ExListViewItem nod = (ExListViewItem)e.Item;

            lv.DoDragDrop(nod, DragDropEffects.All);
        }
        /// <summary>
        /// KeyState bits follow WinForms: 4 is Shift, 8 is Ctrl, 1 is the left button. Shift gives
        /// Move, a bare left button or Ctrl gives Copy, and any other combination leaves the effect
        /// unchanged.
        /// </summary>
        private void lstRooting_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ExListViewItem)))
            {
                if ((e.KeyState & 4) > 0)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else if (e.KeyState == 1 || (e.KeyState & 8) > 0)
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }
        /// <summary>
        /// Judges tree nodes dragged over the list. Only transmitter nodes (SelectedImageIndex 2)
        /// qualify, and the node plus all its descendants must fit within 100 list items. A
        /// transmitter whose ID is already listed is highlighted and reported as Move rather than
        /// Copy.
        /// </summary>
        private void lstRooting_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ExTreeNode)))
            {
                Point _tmpoint = lstRooting.PointToClient(new Point(e.X, e.Y));
                ExTreeNode nodSource = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));
                if (nodSource.SelectedImageIndex != 2)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                ArrayList allnodeall = m_data.GetAllNodes(nodSource.Nodes);
                // Example: 95 listed items plus a node with 4 descendants gives 95 + 4 + 1 = 100,
                // which is still allowed; 96 items would give 101 and the drop is refused.
                if (lstRooting.Items.Count + allnodeall.Count + 1 > 100)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                // Linear search by transmitter ID; the first match is scrolled into view and
                // selected so the user sees where that transmitter already sits.
                ExListViewItem dupnod = null;
                for (int i = 0; i < lstRooting.Items.Count; i++)
                {
                    ExListViewItem lvitem = (ExListViewItem)lstRooting.Items[i];
                    if (nodSource.Transmitter.ID == lvitem.Terminal.Transmitter.ID)
                    {
                        dupnod = lvitem;
                        break;
                    }
                }
                if (dupnod != null)
                {
                    lstRooting.Select();
                    lstRooting.EnsureVisible(dupnod.Index);
                    dupnod.Selected = true;
                    e.Effect = DragDropEffects.Move;
                    return;
                }
                e.Effect = DragDropEffects.Copy;
                return;
            }
        }
        /// <summary>
        /// Handles a tree transmitter dropped on the list: after the logging check and the
        /// route-change confirmation, the node leaves the tree and it and its descendants are added
        /// as list items.
        /// </summary>
        private void lstRooting_DragDrop(object sender, DragEventArgs e)
        {
            if (m_ismanualLogging || m_isautoLogging)
            {
                MessageBox.Show("収録データ収集中は無線経路変更できません。", "無線経路変更", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // A list item dropped back onto the list changes nothing.
            if (e.Data.GetDataPresent(typeof(ExListViewItem)))
            {
                e.Effect = DragDropEffects.Copy;
                return;

            }
            if (e.Data.GetDataPresent(typeof(ExTreeNode)))
            {
                ExTreeNode nodSource = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));
                GetReceiverNode(nodSource);
                // The single-node overload asks only about the receiver the dragged transmitter
                // belongs to, and backs that receiver up when the user confirms.
                if (IsChangeRooting(nodSource))
                {
                    ListView lv = (ListView)sender;
                    // Removal comes before AddNoRegList, which clears the node's children;
                    // DeleteTransmitterNode also marks a parent that is left without children as
                    // terminal.
                    DeleteTransmitterNode(nodSource);
                    AddNoRegList(lv, nodSource);
                    // Items are keyed by the transmitter ID in hex, the same key AddNoRegList and
                    // ListViewAdd give them.
                    lstRooting.Items[nodSource.Transmitter.ID.ToString("X")].Selected = true;
                    lstRooting.Select();
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }
        /// <summary>
        /// Keeps the cached m_cursor for any Move, Copy or Link feedback and falls back to the
        /// system cursors when the effect is None.
        /// </summary>
        private void lstRooting_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
            if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                Cursor.Current = m_cursor;
            }
            else if ((e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                Cursor.Current = m_cursor;
            }
            else if ((e.Effect & DragDropEffects.Link) == DragDropEffects.Link)
            {
                Cursor.Current = m_cursor;
            }
            else
            {
                e.UseDefaultCursors = true;
            }
        }
        #endregion

        #region Tree drawing
        /// <summary>
        /// With OwnerDrawAll this handler paints everything: first the icon, then the box and text,
        /// then the connectors and status icons, so each later step draws on top of the earlier
        /// ones. Rows that are not visible are skipped.
        /// </summary>
        private void treeNetwork_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                if (e.Node == null)
                {
                    return;
                }
                if (e.Node.IsVisible == false)
                {
                    return;
                }
                this.treeNetwork.SuspendLayout();
                this.TreeDrawIcon(e);
                this.TreeDrawNode(e);
                // 47 is the width reserved for the node icon, matching the icon size in
                // TreeDrawIcon and the ItemHeight set in RootingTreeView.
                this.TreeDrawLine(e, 47);
                this.treeNetwork.ResumeLayout(false);
            }
            catch (Exception err)
            {
                m_debug.DebugLog("treeNetwork_DrawNode", err);
            }
        }
        #endregion

        #region Tree events
        /// <summary>
        /// Selects a node when the press lands on its label or image and updates the context menu
        /// for it. It also picks the cursor before ItemDrag starts: only transmitter nodes
        /// (ImageIndex 2) get the custom drag cursor.
        /// </summary>
        private void treeNetwork_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ExTreeView tv = (ExTreeView)sender;
                TreeViewHitTestInfo test = tv.HitTest(e.Location);
                if (test.Location == TreeViewHitTestLocations.Label || test.Location == TreeViewHitTestLocations.Image)
                {
                    ExTreeNode nod = (ExTreeNode)tv.GetNodeAt(e.X, e.Y);
                    tv.SelectedNode = test.Node;
                    this.SelectNodeContectStatus(tv.SelectedNode);
                    if (tv.SelectedNode.ImageIndex == 1)
                    {
                        m_cursor = Cursors.Default;
                    }
                    else if (treeNetwork.SelectedNode.ImageIndex == 2)
                    {
                        m_cursor = GetDragCursor();
                    }
                    else
                    {
                        m_cursor = Cursors.Default;
                    }
                    return;
                }


            }
            catch (Exception err)
            {
                m_debug.DebugLog("treeNetwork_MouseDown", err);
            }
        }
        private void treeNetwork_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }
        /// <summary>
        /// Right clicks away from a node's label or image detach the context menu, so no menu
        /// appears over empty space.
        /// </summary>
        private void treeNetwork_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    TreeViewHitTestInfo test = treeNetwork.HitTest(e.Location);
                    if (test.Location == TreeViewHitTestLocations.Label || test.Location == TreeViewHitTestLocations.Image)
                    {
                        treeNetwork.SelectedNode = test.Node;
                        this.SelectNodeContectStatus(test.Node);
                    }
                    else
                    {
                        treeNetwork.ContextMenuStrip = null;
                    }
                }
                catch (Exception err)
                {
                    m_debug.DebugLog("treeNetwork_NodeMouseClick", err);
                }
            }
        }
        /// <summary>
        /// The dragged TreeNode is passed as the drag data; the drop handlers read it back through
        /// typeof(ExTreeNode).
        /// </summary>
        private void treeNetwork_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                if (e.Button != System.Windows.Forms.MouseButtons.Left)
                {
                    return;
                }
                ExTreeView tv = (ExTreeView)sender;
                // Focusing the tree first lets the selection changes made in DragOver show as
                // active.
                tv.Focus();
                tv.DoDragDrop(e.Item, DragDropEffects.All);
            }
            catch (Exception err)
            {
                m_debug.DebugLog("treeNetwork_ItemDrag", err);
            }
        }
        /// <summary>
        /// Decides, while a tree node or list item moves over the tree, whether the node under the
        /// pointer may accept it; the effect chosen here drives the cursor through
        /// treeNetwork_GiveFeedback.
        /// </summary>
        private void treeNetwork_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(ExTreeNode)))
                {
                    // Ctrl (KeyState bit 8) requests Copy when Copy is allowed, otherwise Move;
                    // the validation below then replaces this with Move or None.
                    if ((e.KeyState & 8) == 8 && (e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    if (e.Effect != DragDropEffects.None)
                    {
                        ExTreeView tv = (ExTreeView)sender;
                        Point _tmpoint = tv.PointToClient(new Point(e.X, e.Y));
                        ExTreeNode nodTarget = (ExTreeNode)tv.GetNodeAt(_tmpoint);
                        ExTreeNode nodSource = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));

                        // A node may not be dropped on itself or on one of its own descendants,
                        // which would detach the subtree from the tree.
                        if (nodTarget != null && nodSource != null && nodTarget != nodSource && !IsChildNode(nodSource, nodTarget))
                        {
                            // Checked by node Name: nothing is dropped onto the PC root, and a
                            // node named Receiver is never dragged.
                            if (nodTarget.Name != "PC" && nodSource.Name != "Receiver")
                            {

                                // The target must be above level 8, so the dropped node lands at
                                // level 8 or higher up.
                                if (nodTarget.Level < 8)
                                {
                                    if (IsRootIDCheck(nodTarget, nodSource, false))
                                    {

                                        // For a source with children, the depth of the whole
                                        // subtree must fit as well. Example: a source at level 3
                                        // whose deepest descendant is at level 5 has depth 2. A
                                        // target at level 5 passes (5 + 2 = 7 < 8); a target at
                                        // level 6 is refused.
                                        if (nodSource.LastNode != null)
                                        {
                                            ArrayList nodall = m_data.GetAllNodes(nodSource.Nodes);
                                            int min = nodSource.Level;
                                            int max = nodSource.Level;
                                            for (int i = 0; i < nodall.Count; i++)
                                            {
                                                ExTreeNode _tmpnode = (ExTreeNode)nodall[i];
                                                if (min > _tmpnode.Level)
                                                {
                                                    min = _tmpnode.Level;
                                                }
                                                if (max < _tmpnode.Level)
                                                {
                                                    max = _tmpnode.Level;
                                                }
                                            }
                                            int depth = max - min;
                                            if (nodTarget.Level + depth < 8)
                                            {
                                                tv.SelectedNode = nodTarget;
                                                tv.Select();
                                                e.Effect = DragDropEffects.Move;
                                            }
                                            else
                                            {
                                                e.Effect = DragDropEffects.None;
                                            }
                                        }
                                        else
                                        {
                                            tv.SelectedNode = nodTarget;
                                            tv.Select();
                                            e.Effect = DragDropEffects.Move;
                                        }
                                    }
                                    else
                                    {
                                        e.Effect = DragDropEffects.None;
                                    }
                                }
                                else
                                {
                                    e.Effect = DragDropEffects.None;
                                }
                                // Keeps the hovered node highlighted even when the drop is
                                // refused.
                                if (!nodTarget.IsSelected)
                                {
                                    tv.SelectedNode = nodTarget;
                                }
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        // Revealing the neighbouring rows makes the tree scroll while the pointer
                        // hovers near its top or bottom edge.
                        if (nodTarget != null)
                        {
                            if (nodTarget.PrevVisibleNode != null)
                            {
                                nodTarget.PrevVisibleNode.EnsureVisible();
                            }
                            if (nodTarget.NextVisibleNode != null)
                            {
                                nodTarget.NextVisibleNode.EnsureVisible();
                            }
                        }
                    }
                    return;
                }
                else if (e.Data.GetDataPresent(typeof(ExListViewItem)))
                {
                    e.Effect = DragDropEffects.Move;
                    ExTreeView tv = (ExTreeView)sender;
                    Point _tmpoint = tv.PointToClient(new Point(e.X, e.Y));
                    ExTreeNode nodTarget = (ExTreeNode)tv.GetNodeAt(_tmpoint);
                    ExListViewItem _terminal = (ExListViewItem)e.Data.GetData(typeof(ExListViewItem));

                    if (nodTarget != null && _terminal != null)
                    {
                        TransmitterData _transmitter = _terminal.Terminal.Transmitter;


                        // Comparing the target with the item's own node rules out dropping an item
                        // onto the node it carries.
                        if (nodTarget != _terminal.Terminal && nodTarget.Name != "PC")
                        {
                            if (nodTarget.Level < 8)
                            {
                                if (IsRootIDCheck(nodTarget, _terminal.Terminal, true))
                                {
                                    tv.SelectedNode = nodTarget;
                                    tv.Select();
                                    e.Effect = DragDropEffects.Move;
                                }
                                else
                                {
                                    e.Effect = DragDropEffects.None;
                                }
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        if (nodTarget != null)
                        {
                            if (nodTarget.PrevVisibleNode != null)
                            {
                                nodTarget.PrevVisibleNode.EnsureVisible();
                            }
                            if (nodTarget.NextVisibleNode != null)
                            {
                                nodTarget.NextVisibleNode.EnsureVisible();
                            }
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception err)
            {
                m_debug.DebugLog("treeNetwork_DragOver", err);
            }
        }
        /// <summary>
        /// Performs a tree drop after repeating the main checks. IsChangeRooting confirms the move
        /// and backs up both affected receivers; only then is the node detached and re-added as a
        /// clone under the target.
        /// </summary>
        private void treeNetwork_DragDrop(object sender, DragEventArgs e)
        {
            if (m_ismanualLogging || m_isautoLogging)
            {
                MessageBox.Show("収録データ収集中は無線経路変更できません。", "無線経路変更", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                if (e.Data.GetDataPresent(typeof(ExTreeNode)))
                {
                    ExTreeView tv = (ExTreeView)sender;
                    ExTreeNode nodSource = (ExTreeNode)e.Data.GetData(typeof(ExTreeNode));
                    Point _tmpoint = tv.PointToClient(new Point(e.X, e.Y));
                    ExTreeNode nodTarget = (ExTreeNode)tv.GetNodeAt(_tmpoint);

                    if (nodTarget != null && nodSource != null && nodTarget != nodSource && !IsChildNode(nodSource, nodTarget))
                    {
                        // A drop on the PC root is ignored and the effect is left unchanged.
                        if (nodTarget.Name != "PC")
                        {
                            if (IsChangeRooting(nodSource, nodTarget))
                            {
                                // When the target is already the parent, a plain Remove is used so
                                // that DeleteTransmitterNode doesn't mark that parent terminal
                                // while it is about to get the node back.
                                if (nodTarget != nodSource.Parent)
                                {
                                    this.DeleteTransmitterNode(nodSource);
                                }
                                else
                                {
                                    nodSource.Remove();
                                }
                                this.NodeToNodeAdd(tv, nodSource, nodTarget);
                                e.Effect = DragDropEffects.Link;
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else if (e.Data.GetDataPresent(typeof(ExListViewItem)))
                {
                    ExTreeView tv = (ExTreeView)sender;
                    ExListViewItem _terminal = (ExListViewItem)e.Data.GetData(typeof(ExListViewItem));
                    Point _tmpoint = tv.PointToClient(new Point(e.X, e.Y));
                    ExTreeNode nodTarget = (ExTreeNode)tv.GetNodeAt(_tmpoint);

                    if (nodTarget != null && _terminal != null)
                    {
                        if (nodTarget.Name != "PC" && nodTarget.Level < 8)
                        {
                            // The single-node overload only needs the target's receiver, since a
                            // list item belongs to none.
                            if (IsChangeRooting(nodTarget))
                            {
                                ListToNodeAdd(tv, _terminal, nodTarget);
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception err)
            {
                m_debug.DebugLog("treeNetwork_DragDrop", err);
            }
        }
        private void treeNetwork_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
            if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                Cursor.Current = m_cursor;
            }
            else if ((e.Effect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                Cursor.Current = m_cursor;
            }
            else if ((e.Effect & DragDropEffects.Link) == DragDropEffects.Link)
            {
                Cursor.Current = m_cursor;
            }
            else
            {
                e.UseDefaultCursors = true;
            }
        }
        #endregion

        #region Tree methods
        /// <summary>
        /// Fills the list and adds the PC root, like RootingTreeView but without clearing the tree
        /// first or setting the item height.
        /// </summary>
        private void TreeInitSetting()
        {
            this.ListViewAdd(this.m_nodNoneTransmitter);
            treeNetwork.Nodes.Add(m_nodPC);
            treeNetwork.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            treeNetwork.ImageList = imgList;
            this.treeNetwork.TopNode.ExpandAll();
            treeNetwork.Select();
        }
        /// <summary>
        /// Chooses the context menu by ImageIndex: 0 is the PC, 1 a receiver, 2 a transmitter, and
        /// any other value gets an empty menu. For transmitters it relabels item 2 and enables
        /// items 0, 2 and 5 from the node's Terminal flag and child count, so the transmitter menu
        /// needs at least six items.
        /// </summary>
        private void SelectNodeContectStatus(TreeNode node)
        {
            if (node.ImageIndex == 0)
            {
                treeNetwork.ContextMenuStrip = cmsPC;
            }
            else if (node.ImageIndex == 1)
            {
                treeNetwork.ContextMenuStrip = cmsReceiverMenu;
            }
            else if (node.ImageIndex == 2)
            {
                treeNetwork.ContextMenuStrip = cmsTransmitterMenu;
                ExTreeNode _nod = (ExTreeNode)node;
                // A terminal transmitter gets one label on item 2 with item 5 enabled; a
                // non-terminal one gets the other label with item 5 disabled.
                if (_nod.Transmitter.Terminal)
                {
                    cmsTransmitterMenu.Items[2].Text = "中継器に変更";
                    cmsTransmitterMenu.Items[5].Enabled = true;
                }
                else
                {
                    cmsTransmitterMenu.Items[2].Text = "送信器に変更";
                    cmsTransmitterMenu.Items[5].Enabled = false;
                }

                this.IsTransmitter(_nod);
                this.IsTransmitterSetting(_nod);



            }
            else
            {
                treeNetwork.ContextMenuStrip = new ContextMenuStrip();
            }
        }

        /// <summary>
        /// Adds a copy of source under target rather than moving source itself. The copy's
        /// Transmitter is replaced by the result of source.Transmitter.Clone(), and the copy and
        /// every node below it take the receiver number of the target.
        /// </summary>
        private void NodeToNodeAdd(ExTreeView tv, ExTreeNode source, ExTreeNode target)
        {
            try
            {
                treeNetwork.BeginUpdate();
                ExTreeNode nod = (ExTreeNode)source.Clone();
                nod.Transmitter = source.Transmitter.Clone();
                nod.Transmitter.Terminal = source.Transmitter.Terminal;
                // A transmitter target passes on its own ReceiverNo; any other target is read as a
                // receiver.
                if (target.ImageIndex == 2)
                {
                    nod.Transmitter.ReceiverNo = target.Transmitter.ReceiverNo;
                }
                else
                {
                    nod.Transmitter.ReceiverNo = target.Receiver.ReceiverNo;
                }
                
                // Example: dropping under a transmitter whose ReceiverNo is 3 sets ReceiverNo 3 on
                // the copy and on every node below it, so the whole subtree matches the receiver
                // it now hangs from.
                ArrayList allnodeall = m_data.GetAllNodes(nod.Nodes);

                for (int i = 0; i < allnodeall.Count; i++)
                {
                    ExTreeNode _nod = (ExTreeNode)allnodeall[i];
                    if (target.ImageIndex == 2)
                    {
                        _nod.Transmitter.ReceiverNo = target.Transmitter.ReceiverNo;
                    }
                    else
                    {
                        _nod.Transmitter.ReceiverNo = target.Receiver.ReceiverNo;
                    }
                }


                target.Nodes.Add(nod);
                // The new node is selected, expanded and scrolled into view, and menu item 2 is
                // enabled only if the node has children.
                tv.SelectedNode = nod;
                tv.SelectedNode.ExpandAll();
                tv.SelectedNode.EnsureVisible();
                this.IsComTextRelay((ExTreeNode)tv.SelectedNode);
                treeNetwork.EndUpdate();
            }
            catch (Exception err)
            {
                m_debug.DebugLog("NodeToNodeAdd", err);
            }
        }

        /// <summary>
        /// Walks up from child one parent at a time. It returns true when parent is any ancestor
        /// and false once the root is passed. Callers pass the dragged node as parent to reject
        /// drops into its own subtree.
        /// </summary>
        private static bool IsChildNode(ExTreeNode parent, ExTreeNode child)
        {
            if (child.Parent == parent) return true;
            return child.Parent == null ? false : IsChildNode(parent, (ExTreeNode)child.Parent);
        }
        /// <summary>
        /// Menu item 2 is available only when the transmitter has children.
        /// </summary>
        private void IsTransmitter(ExTreeNode _nod)
        {
            if (_nod.Nodes.Count > 0)
            {
                cmsTransmitterMenu.Items[2].Enabled = true;
            }
            else
            {
                cmsTransmitterMenu.Items[2].Enabled = false;
            }
        }
        /// <summary>
        /// Menu item 0 is available only for terminal transmitters.
        /// </summary>
        private void IsTransmitterSetting(ExTreeNode _nod)
        {
            if (_nod.Transmitter.Terminal == true)
            {
                cmsTransmitterMenu.Items[0].Enabled = true;
            }
            else
            {
                cmsTransmitterMenu.Items[0].Enabled = false;
            }
        }
        private void IsComTextRelay(ExTreeNode _nod)
        {
            if (_nod.Nodes.Count > 0)
            {
                cmsTransmitterMenu.Items[2].Enabled = true;
            }
            else
            {
                cmsTransmitterMenu.Items[2].Enabled = false;
            }
        }


        /// <summary>
        /// Returns true when no list item carries this transmitter ID, meaning the transmitter can
        /// be added to the list.
        /// </summary>
        public bool IsUnRegIDCheck(TransmitterData listtransmitter)
        {
            for (int i = 0; i < lstRooting.Items.Count; i++)
            {
                ExListViewItem lvitem = (ExListViewItem)lstRooting.Items[i];
                if (lvitem.Terminal.Transmitter.ID == listtransmitter.ID)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Walks up from the target to the first receiver and applies its limits. A disconnected
        /// receiver refuses. A receiver other than the source's refuses once it holds 60 or more
        /// nodes. Tree moves within the same receiver are allowed. Otherwise no transmitter ID in
        /// the source subtree may already exist below that receiver. If no receiver is on the path,
        /// the check passes.
        /// </summary>
        public bool IsRootIDCheck(ExTreeNode terminal, ExTreeNode nodsource, bool isUnreg)
        {
            ExTreeNode target = terminal;
            ArrayList allnodesource = m_data.GetAllNodes(nodsource.Nodes);
            // The source itself is added so that its own ID is compared too, not only its
            // descendants' IDs.
            allnodesource.Add(nodsource);

            for (; target != null; target = (ExTreeNode)target.Parent)
            {
                if (target.ImageIndex == 1)
                {
                    if (!target.Receiver.IsConn)
                    {
                        return false;
                    }
                    if (target.Receiver.ReceiverNo != nodsource.Transmitter.ReceiverNo)
                    {
                        // GetNodeCount(true) counts every node below the receiver, not only its
                        // direct children.
                        int nodecount = target.GetNodeCount(true);
                        if (nodecount >= 60)
                        {
                            return false;
                        }
                    }
                    // Tree moves within the same receiver skip the duplicate check, since the IDs
                    // found there would be the source's own.
                    if (isUnreg == false)
                    {
                        if (target.Receiver.ReceiverNo == nodsource.Transmitter.ReceiverNo)
                        {
                            return true;
                        }
                    }


                    ArrayList targetall = m_data.GetAllNodes(target.Nodes);
                    for (int i = 0; i < allnodesource.Count; i++)
                    {
                        ExTreeNode allsource = (ExTreeNode)allnodesource[i];
                        for (int j = 0; j < targetall.Count; j++)
                        {
                            ExTreeNode alltarget = (ExTreeNode)targetall[j];
                            if (alltarget.Transmitter.ID == allsource.Transmitter.ID)
                            {
                                return false;
                            }
                        }
                    }
                    // Only the nearest receiver matters; higher ancestors are not examined.
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the list from the array, skipping nulls. Each item's Name is the hex ID so
        /// later code can index Items by ID. Its text is the transmitter name or, when the name is
        /// empty, "ID:" plus the hex ID, so ID 255 shows as "ID:FF".
        /// </summary>
        private bool DrawList(ExTreeNode[] notransmitter)
        {
            lstRooting.Items.Clear();
            lstRooting.View = View.LargeIcon;
            for (int i = 0; i < notransmitter.Length; i++)
            {
                if (notransmitter[i] != null)
                {
                    ExListViewItem lvsource = new ExListViewItem();

                    lvsource.Terminal = notransmitter[i];
                    lvsource.Name = notransmitter[i].Transmitter.ID.ToString("X");

                    if (notransmitter[i].Transmitter.Name != String.Empty)
                    {
                        lvsource.Text = notransmitter[i].Transmitter.Name;
                    }
                    else
                    {
                        lvsource.Text = "ID:" + notransmitter[i].Transmitter.ID.ToString("X");
                    }
                    lvsource.ImageIndex = 2;
                    lvsource.StateImageIndex = 2;
                    lstRooting.Items.Add(lvsource);
                }

            }
            return true;
        }

        /// <summary>
        /// Chooses the row's icon from the node kind and status, draws it left of the box and
        /// disposes it after drawing.
        /// </summary>
        private void TreeDrawIcon(DrawTreeNodeEventArgs e)
        {
            int _height = 47;
            int treeleft = 0;
            Icon ico = null;
            ExTreeNode nod = (ExTreeNode)e.Node;
            if (nod.ImageIndex == 0)
            {
                ico = AnalysisMD.Properties.Resources.icon_PC;
                treeleft = -1;

            }
            else if (e.Node.ImageIndex == 1)
            {
                // Any receiver error flag, or a lost connection, selects the error variant of the
                // receiver icon.
                if (nod.Receiver.Flag.IsFlashError ||
                    nod.Receiver.Flag.IsEEpromAccsess ||
                    nod.Receiver.Flag.IsBattery ||
                    nod.Receiver.Flag.IsAlarmMail ||
                    nod.Receiver.Flag.IsOtherHardwareError ||
                    nod.Receiver.Flag.IsCRCError ||
                    !nod.Receiver.IsConn)
                {
                    ico = AnalysisMD.Properties.Resources.icon_受_異常;
                }
                else
                {
                    ico = AnalysisMD.Properties.Resources.icon_受;
                }
            }
            else
            {
                // A warning counts as present when either channel's warning text is non-empty, and
                // abnormal when WarningAbnormal is non-empty.
                string tmpwarning = nod.Transmitter.Info.WarningTypeCH1 + nod.Transmitter.Info.WarningTypeCH2;
                string tmpabnormal = nod.Transmitter.Info.WarningAbnormal;

                // Non-terminal transmitters pick one of four icons from the combinations of
                // warning and abnormal.
                if (!nod.Transmitter.Terminal)
                {
                    if (tmpwarning != string.Empty && tmpabnormal != string.Empty)
                    {
                        ico = AnalysisMD.Properties.Resources.icon_中_異常_警報;
                    }
                    else if (tmpwarning != string.Empty && tmpabnormal == string.Empty)
                    {
                        ico = AnalysisMD.Properties.Resources.icon_中_警報;
                    }
                    else if (tmpwarning == string.Empty && tmpabnormal != string.Empty)
                    {
                        ico = AnalysisMD.Properties.Resources.icon_中_異常;
                    }
                    else
                    {
                        ico = AnalysisMD.Properties.Resources.icon_中;
                    }
                }
                else
                {
                    // Terminal transmitters combine warning, abnormal and IsLossLogData into eight
                    // icons, but only while m_iswarningStart is true.
                    if (m_iswarningStart)
                    {
                        if (tmpwarning == string.Empty && tmpabnormal == string.Empty
                            && nod.Transmitter.Status.IsLossLogData == true)
                        {
                            ico = AnalysisMD.Properties.Resources.送赤;
                        }
                        else if (tmpwarning != string.Empty && tmpabnormal != string.Empty
                            && nod.Transmitter.Status.IsLossLogData == true)
                        {
                            ico = AnalysisMD.Properties.Resources.送赤パト点機器;
                        }
                        else if (tmpwarning != string.Empty && tmpabnormal == string.Empty
                            && nod.Transmitter.Status.IsLossLogData == true)
                        {
                            ico = AnalysisMD.Properties.Resources.送赤パト点;
                        }
                        else if (tmpwarning == string.Empty && tmpabnormal != string.Empty
                            && nod.Transmitter.Status.IsLossLogData == true)
                        {
                            ico = AnalysisMD.Properties.Resources.送赤機器;
                        }
                        else if (tmpwarning != string.Empty && tmpabnormal != string.Empty
                            && nod.Transmitter.Status.IsLossLogData == false)
                        {
                            ico = AnalysisMD.Properties.Resources.送パト点機器;
                        }
                        else if (tmpwarning == string.Empty && tmpabnormal != string.Empty
                            && nod.Transmitter.Status.IsLossLogData == false)
                        {
                            ico = AnalysisMD.Properties.Resources.icon_送_異常;
                        }
                        else if (tmpwarning != string.Empty && tmpabnormal == string.Empty
                            && nod.Transmitter.Status.IsLossLogData == false)
                        {
                            ico = AnalysisMD.Properties.Resources.送パト点;
                        }
                        else
                        {
                            ico = AnalysisMD.Properties.Resources.icon_送;
                        }
                    }
                    else
                    {
                        ico = AnalysisMD.Properties.Resources.icon_送;
                    }

                    // Only terminal transmitters are shifted 2 pixels to the right; the PC icon is
                    // shifted 1 pixel to the left.
                    treeleft = 2;
                }
            }
            Rectangle rect = e.Node.Bounds;
            // The icon fills a 47-pixel-wide area ending just left of the box, 4 pixels shorter
            // than the row. Example: bounds X of 200 gives X = 200 - (47 - 2) = 155 for a terminal
            // transmitter and 153 for a receiver.
            Rectangle imgRect = new Rectangle(rect.X - (_height - treeleft), e.Node.Bounds.Y + OffsetY, _height, e.Node.Bounds.Height - (OffsetY * 2));

            e.Graphics.DrawIcon(ico, imgRect);
            ico.Dispose();
        }
        /// <summary>
        /// Draws status marks in the connector area: a red cross for a disconnected receiver; for
        /// transmitters, a signal icon chosen by Info.Denpa and a power icon chosen by IsACConn or
        /// Battery.
        /// </summary>
        private void TreeDrawInfo(DrawTreeNodeEventArgs e, int _lineleft)
        {
            ExTreeNode _nod = (ExTreeNode)e.Node;
            Icon ico;
            if (_nod.ImageIndex == 1)
            {

                Pen linePen = new Pen(Color.Black);
                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                linePen.Width = 2;
                if (!_nod.Receiver.IsConn)
                {
                    ico = AnalysisMD.Properties.Resources.icon_アンテナ_バツ;
                    linePen.Color = Color.Red;
                    // The two strokes cross inside a 17 by 15 pixel area that starts 5 pixels
                    // right of the line position.
                    e.Graphics.DrawLine(linePen, _lineleft + 5, e.Bounds.Y + OffsetY + 3, _lineleft + 22, e.Bounds.Y + OffsetY + 18);
                    e.Graphics.DrawLine(linePen, _lineleft + 22, e.Bounds.Y + OffsetY + 3, _lineleft + 5, e.Bounds.Y + OffsetY + 18);
                    linePen.Dispose();

                    return;
                }
                linePen.Dispose();
            }
            else if (_nod.ImageIndex == 2)
            {
                Pen linePen = new Pen(Color.Black);
                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                linePen.Width = 2;
                linePen.Dispose();
                // Denpa values 0 to 4 map to five antenna icons; any other value draws none.
                switch (_nod.Transmitter.Info.Denpa)
                {
                    case 0:
                        ico = AnalysisMD.Properties.Resources.icon_アンテナ_バツ;
                        break;
                    case 1:
                        ico = AnalysisMD.Properties.Resources.icon_アンテナ_0;
                        break;
                    case 2:
                        ico = AnalysisMD.Properties.Resources.icon_アンテナ_1;
                        break;
                    case 3:
                        ico = AnalysisMD.Properties.Resources.icon_アンテナ_2;
                        break;
                    case 4:
                        ico = AnalysisMD.Properties.Resources.icon_アンテナ_3;
                        break;
                    default:
                        ico = null;
                        break;
                }
                if (ico != null)
                {
                    Rectangle ImgDenpa = new Rectangle(_lineleft + 2, e.Bounds.Y + OffsetY, 28, 22);
                    e.Graphics.DrawIcon(ico, ImgDenpa);
                    ico.Dispose();
                }

                // AC power takes precedence over the battery level. Battery 0 draws no icon when
                // Denpa is also 0, and 14 or 15 draw the AC-cross icon.
                switch (_nod.Transmitter.Info.IsACConn)
                {
                    case true:
                        ico = AnalysisMD.Properties.Resources.icon_AC電源;
                        break;
                    default:
                        switch (_nod.Transmitter.Info.Battery)
                        {
                            case 0:
                                if (_nod.Transmitter.Info.Denpa == 0)
                                {
                                    ico = null;
                                }
                                else
                                {
                                    ico = AnalysisMD.Properties.Resources.電池X;
                                }
                                break;
                            case 1:
                                ico = AnalysisMD.Properties.Resources.電池0;
                                break;
                            case 2:
                                ico = AnalysisMD.Properties.Resources.電池1;
                                break;
                            case 3:
                                ico = AnalysisMD.Properties.Resources.電池2;
                                break;
                            case 4:
                                ico = AnalysisMD.Properties.Resources.電池3;
                                break;
                            case 14:
                            case 15:
                                ico = AnalysisMD.Properties.Resources.icon_AC電源_バツ;
                                break;
                            default:
                                ico = null;
                                break;
                        }
                        break;
                }
                if (ico != null)
                {
                    // The power icon sits 69 pixels left of the box, in the lower half of the row.
                    Rectangle ImgBattery = new Rectangle(e.Node.Bounds.X - 69, e.Node.Bounds.Y + 24 + OffsetY, 24, 19);
                    e.Graphics.DrawIcon(ico, ImgBattery);
                    ico.Dispose();
                }
            }
        }
        /// <summary>
        /// Paints the node box. A selected node gets the highlight fill. Otherwise the fill follows
        /// the node kind: PC, connected or disconnected receiver, or the transmitter's group
        /// colour, with a red 2-pixel border while the receiver is in route-change mode. The text
        /// rows, a receiver version and a divider line are drawn on top.
        /// </summary>
        private void TreeDrawNode(DrawTreeNodeEventArgs e)
        {
            Pen linePen = new Pen(Color.Black);
            Color lineColor = Color.Black;
            Brush fillBrush;
            Brush ownBrush = null;
            Font nodeFont = treeNetwork.Font;
            Brush textBrush = Brushes.Black;
            Rectangle rect = e.Node.Bounds;
            string version = string.Empty;
            try
            {
                rect.Y = rect.Y + OffsetY;
                rect.Width = rect.Width;
                // Example: with ItemHeight 47 the box starts 2 pixels down and is 47 - 3 = 44
                // pixels tall.
                rect.Height = rect.Height - (OffsetY + OffsetY - 1);
                if (e.Node.ImageIndex == 1)
                {
                    ExTreeNode _recevier = (ExTreeNode)e.Node;
                    // Version packs the major number in the high byte and the minor in the low
                    // byte, so 0x0102 (258) becomes "1.02"; zero shows no version.
                    if (_recevier.Receiver.Version > 0)
                    {
                        int _major = (_recevier.Receiver.Version >> 8) & 0xff;
                        int _minor = _recevier.Receiver.Version & 0xff;
                        version = _major.ToString() + "." + _minor.ToString("00");

                    }

                }
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    fillBrush = ownBrush = new SolidBrush(System.Drawing.SystemColors.Highlight);
                    e.Graphics.FillRectangle(fillBrush, rect);
                    lineColor = Color.White;
                    linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    textBrush = Brushes.White;
                    e.Graphics.DrawRectangle(linePen, rect);
                }
                else
                {
                    if (e.Node.ImageIndex == 0)
                    {
                        fillBrush = Brushes.CornflowerBlue;
                    }
                    else if (e.Node.ImageIndex == 1)
                    {
                        ExTreeNode nodReceiver = (ExTreeNode)e.Node;
                        if (nodReceiver.Receiver.IsConn)
                        {
                            fillBrush = Brushes.DarkOrange;
                            if (nodReceiver.Receiver.IsRootChange)
                            {
                                linePen.Color = Color.Red;
                                linePen.Width = 2;

                            }
                        }
                        else
                        {
                            fillBrush = Brushes.LightGray;
                        }
                    }
                    else
                    {
                        ExTreeNode nodTransmitter = (ExTreeNode)e.Node;

                        // ownBrush tracks only brushes created here, so the finally block disposes
                        // those and leaves the shared stock Brushes alone.
                        fillBrush = ownBrush = new SolidBrush(this.GroupColor(nodTransmitter));
                        ExTreeNode _receiver = GetReceiverNode(nodTransmitter);
                        // The red border follows the route-change state of the receiver this
                        // transmitter belongs to.
                        if (_receiver.Receiver.IsRootChange)
                        {
                            linePen.Width = 2;
                            linePen.Color = Color.Red;
                        }
                    }
                    e.Graphics.FillRectangle(fillBrush, rect);
                    e.Graphics.DrawRectangle(linePen, rect);
                }
                clsDrawGraphic drawg = new clsDrawGraphic();
                string[] splittext;
                // When set, Tag holds the hex ID and the name separated by a newline; otherwise
                // the node Text is used.
                string text = (e.Node.Tag == null) ? e.Node.Text : (string)e.Node.Tag;
                splittext = text.Split('\n');

                for (short i = 0; i < splittext.Length; i++)
                {
                    int rectY;
                    int rectheight;
                    clsDrawGraphic.WidthAlign rectalign;
                    string strHead = string.Empty;
                    // Non-PC nodes draw two left-aligned rows, the ID and then the name, each with
                    // its heading. Example for a 44-pixel box: row 0 starts at Y with height 22,
                    // row 1 starts at Y + 15 with height 37. Both are vertically centred, so the
                    // second row lands in the lower half.
                    if (e.Node.ImageIndex != 0)
                    {
                        rectY = (rect.Y + ((rect.Height / 2 - 7) * i));
                        rectheight = (rect.Height / 2) + ((rect.Height / 2 - 7) * i);
                        rectalign = clsDrawGraphic.WidthAlign.Left;
                        if (i == 0)
                        {
                            strHead = "ＩＤ：";
                        }
                        else
                        {
                            strHead = "名称：";
                        }
                    }
                    else
                    {
                        rectY = rect.Y;
                        rectheight = rect.Height;
                        rectalign = clsDrawGraphic.WidthAlign.Center;
                    }

                    drawg.DrawAlignString(e.Graphics, strHead + splittext[i], rect.X, rectY, rect.Width, rectheight, nodeFont,
                        textBrush, rectalign, clsDrawGraphic.HeightAlign.Center);

                    // A receiver's version is drawn right-aligned on the first row.
                    if (i == 0 && version != string.Empty)
                    {
                        rectalign = clsDrawGraphic.WidthAlign.Right;
                        drawg.DrawAlignString(e.Graphics, "ver" + version, rect.X, rectY, rect.Width, rectheight, nodeFont,
                        textBrush, rectalign, clsDrawGraphic.HeightAlign.Center);
                    }
                }


                // The divider separates the ID row from the name row.
                if (e.Node.ImageIndex != 0)
                {
                    linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    float middle = rect.Y + (rect.Height / 2);
                    e.Graphics.DrawLine(linePen,
                        rect.Left,
                        middle,
                        rect.Right - OffsetY,
                        middle);
                }
            }
            catch (Exception err)
            {
                m_debug.DebugLog("TreeDrawNode", err);
            }
            finally
            {
                if (ownBrush != null)
                {
                    ownBrush.Dispose();
                }
                linePen.Dispose();
            }

        }
        /// <summary>
        /// Draws the connectors for one row: a horizontal stub to the box, vertical segments
        /// towards the previous sibling, the parent and the next sibling, pass-through lines for
        /// ancestors that still have siblings below, and the expand box. TreeDrawInfo is called
        /// from here because it needs the same line position.
        /// </summary>
        private void TreeDrawLine(DrawTreeNodeEventArgs e, int drawwidth)
        {
            int nodeX = e.Bounds.X;
            int nodeY = e.Bounds.Y + OffsetY;
            int nodeHeight = e.Bounds.Height;
            int nodLeft = e.Node.Bounds.X;
            int node_y = e.Node.Bounds.Y;
            int node_height = e.Node.Bounds.Height;
            int node_width = e.Node.Bounds.Width;

            int lineleft = 0;
            // m_linelength is set only while drawing the first root node and is reused for every
            // other row, so it relies on that node being painted. Example: node X 100 and row X 0
            // with drawwidth 47 give (100 - 0 - 47) / 2 = 26, and lineleft = 100 - 26 - 47 = 27.
            if (e.Node.Level == 0 && e.Node.Index == 0)
            {
                m_linelength = nodLeft - nodeX;
                m_linelength -= drawwidth;
                m_linelength = m_linelength / 2;
            }
            lineleft = nodLeft - m_linelength;
            lineleft -= drawwidth;
            TreeDrawInfo(e, lineleft);

            Pen linePen = new Pen(Color.Black);
            linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Transmitter rows draw black 2.5-pixel lines, or red 3-pixel lines when their
            // receiver is changing route and IsRegDuring is false; other rows draw navy 3-pixel
            // lines.
            if (e.Node.SelectedImageIndex == 2)
            {
                linePen.Color = Color.Black;
                linePen.Width = 2.5f;

                ExTreeNode nodTerminal = (ExTreeNode)e.Node;
                ExTreeNode nodReceiver = GetReceiverNode(nodTerminal);

                if (!nodReceiver.Receiver.IsRegDuring && nodReceiver.Receiver.IsRootChange)
                {
                    linePen.Width = 3f;
                    linePen.Color = Color.Red;
                }
            }
            else
            {
                linePen.Color = Color.Navy;
                linePen.Width = 3f;
            }

            e.Graphics.DrawLine(linePen, lineleft, nodeY + (nodeHeight / 2), lineleft + m_linelength + 2, nodeY + (nodeHeight / 2));

            if (e.Node.IsVisible == false && e.Node.PrevNode != null)
            {
                e.Graphics.DrawLine(linePen, lineleft, e.Node.PrevNode.Bounds.Bottom, lineleft, nodeY + (nodeHeight / 2));
            }



            try
            {
                if (e.Node.PrevNode != null)
                {
                    e.Graphics.DrawLine(linePen, lineleft, e.Node.PrevNode.Bounds.Bottom, lineleft,
                        nodeY + (nodeHeight / 2) + OffsetY);
                }

                if (e.Node.Parent != null)
                {
                    e.Graphics.DrawLine(linePen, lineleft, nodeY, lineleft,
                        nodeY + (nodeHeight / 2) + OffsetY);
                }

                if (e.Node.NextNode != null)
                {
                    e.Graphics.DrawLine(linePen, lineleft, nodeY + (nodeHeight / 2), lineleft,
                        e.Node.NextNode.Bounds.Top);
                }

                // Each ancestor that has a next sibling needs its vertical line continued through
                // this row, at the same offset from the ancestor's X as this row's own line.
                int linex = m_linelength + drawwidth;
                TreeNode tmpnod = e.Node.Parent;
                for (; tmpnod != null; tmpnod = tmpnod.Parent)
                {
                    if (tmpnod.NextNode != null)
                    {
                        // The colour follows the kind of the ancestor's next sibling, while the
                        // red case is decided by the receiver of the row being drawn.
                        if (tmpnod.NextNode.SelectedImageIndex == 2)
                        {
                            linePen.Color = Color.Black;
                            linePen.Width = 2.5f;

                            ExTreeNode nodTerminal = (ExTreeNode)e.Node;
                            ExTreeNode nodReceiver = GetReceiverNode(nodTerminal);
                            if (nodReceiver.Receiver.IsRootChange)
                            {
                                linePen.Width = 3f;
                                linePen.Color = Color.Red;
                            }
                        }
                        else
                        {
                            linePen.Color = Color.Navy;
                            linePen.Width = 3f;
                        }
                        e.Graphics.DrawLine(linePen, tmpnod.Bounds.X - linex, nodeY - 2, tmpnod.Bounds.X - linex, nodeY + e.Node.TreeView.ItemHeight);
                    }
                }

            }
            catch
            {
            }
            linePen.Dispose();
            // Nodes with children get a plus box when collapsed and a minus box when expanded,
            // centred on the vertical line.
            if (e.Node.Nodes.Count > 0)
            {
                if (!e.Node.IsExpanded)
                {
                    e.Graphics.DrawImage(AnalysisMD.Properties.Resources.plusbox,
                        lineleft - (AnalysisMD.Properties.Resources.plusbox.Width / 2) + OffsetY,
                        nodeY + (nodeHeight - AnalysisMD.Properties.Resources.plusbox.Height) / 2);
                }
                else
                {
                    e.Graphics.DrawImage(
                        AnalysisMD.Properties.Resources.minusbox,
                        lineleft - (AnalysisMD.Properties.Resources.minusbox.Width / 2) + OffsetY,
                        nodeY + (nodeHeight - AnalysisMD.Properties.Resources.minusbox.Height) / 2
                        );
                }
            }
        }

        /// <summary>
        /// Shifts the bounds right by offsetx and widens them by width on each side when the node
        /// has text.
        /// </summary>
        private Rectangle NodeBounds(TreeNode node, int offsetx, int width)
        {
            Font font = new Font("Helvetica", 8, FontStyle.Bold);
            Rectangle rectangle = node.Bounds;
            if (node.Text != null)
            {
                rectangle.Offset(offsetx, 0);
                rectangle = Rectangle.Inflate(rectangle, width, 0);
            }
            return rectangle;
        }
        /// <summary>
        /// Group numbers start at 1, so GroupNo 1 reads Group[0].
        /// </summary>
        private Color GroupColor(ExTreeNode _terminal)
        {
            Color clr = m_data.Group[(_terminal.Transmitter.GroupNo - 1)].GroupColor;
            return clr;
        }
        /// <summary>
        /// Returns the node itself or its nearest ancestor with ImageIndex 1. When there is none,
        /// it returns a new empty ExTreeNode instead of null.
        /// </summary>
        private ExTreeNode GetReceiverNode(ExTreeNode nod)
        {
            ExTreeNode _receiver = nod;
            for (; _receiver != null; _receiver = (ExTreeNode)_receiver.Parent)
            {
                if (_receiver != null && _receiver.ImageIndex == 1)
                {
                    break;
                }
            }
            if (_receiver == null)
            {
                _receiver = new ExTreeNode();
            }
            return _receiver;
        }
        #endregion



        #region Tree display
        /// <summary>
        /// Rebuilds both views: first the list from m_nodNoneTransmitter, then the tree with
        /// m_nodPC as its only root, fully expanded. ItemHeight 47 matches the sizes the drawing
        /// code assumes. BeginUpdate and EndUpdate keep the tree from repainting during the
        /// rebuild.
        /// </summary>
        public void RootingTreeView()
        {
            try
            {
                this.DrawList(m_nodNoneTransmitter);
                treeNetwork.BeginUpdate();
                treeNetwork.Nodes.Clear();
                treeNetwork.Nodes.Add(m_nodPC);
                treeNetwork.DrawMode = TreeViewDrawMode.OwnerDrawAll;
                treeNetwork.ItemHeight = 47;
                treeNetwork.ImageList = imgList;
                this.treeNetwork.TopNode.ExpandAll();
                treeNetwork.Select();
                treeNetwork.EndUpdate();
            }
            catch (Exception err)
            {
                m_debug.DebugLog("RootingTreeView", err);
            }
        }
        /// <summary>
        /// Clears and refills the list in the same way as DrawList, with items keyed by hex ID;
        /// returns true.
        /// </summary>
        public bool ListViewAdd(ExTreeNode[] notransmitter)
        {
            lstRooting.Items.Clear();
            lstRooting.View = View.LargeIcon;
            for (int i = 0; i < notransmitter.Length; i++)
            {
                if (notransmitter[i] != null)
                {
                    ExListViewItem item = new ExListViewItem();
                    item.Terminal = notransmitter[i];
                    item.Name = notransmitter[i].Transmitter.ID.ToString("X");
                    if (notransmitter[i].Transmitter.Name != String.Empty)
                    {
                        item.Text = notransmitter[i].Transmitter.Name;
                    }
                    else
                    {
                        item.Text = "ID:" + notransmitter[i].Transmitter.ID.ToString("X");
                    }
                    item.ImageIndex = 2;
                    item.StateImageIndex = 2;
                    lstRooting.Items.Add(item);
                }

            }
            return true;
        }

        /// <summary>
        /// Adds a clone of a list item's node under target. The receiver number, taken from the
        /// target receiver or the target transmitter, is written to the list item's own node before
        /// Clone is called. The added node is then marked terminal.
        /// </summary>
        public void ListToNodeAdd(ExTreeView tv, ExListViewItem list, ExTreeNode target)
        {
            treeNetwork.SuspendLayout();
            if (target.ImageIndex == 1)
            {
                list.Terminal.Transmitter.ReceiverNo = target.Receiver.ReceiverNo;
            }
            else
            {
                list.Terminal.Transmitter.ReceiverNo = target.Transmitter.ReceiverNo;
            }
            ExTreeNode added = (ExTreeNode)list.Terminal.Clone();
            target.Nodes.Add(added);
            treeNetwork.ResumeLayout(false);
            target.Expand();
            tv.SelectedNode = added;
            ExTreeNode nod = (ExTreeNode)tv.SelectedNode;
            nod.Transmitter.Terminal = true;
            this.IsComTextRelay(nod);
        }

        /// <summary>
        /// Marks the receiver disconnected before removing it; a node without a parent is left
        /// untouched.
        /// </summary>
        public void DeleteReceiverNode(ExTreeNode _nod)
        {
            if (_nod.Parent != null)
            {
                _nod.Receiver.IsConn = false;
                _nod.Remove();
            }
        }
        /// <summary>
        /// Removing the only child of a transmitter leaves that parent without children, so the
        /// parent is marked terminal first; nodes without a parent are left as they are.
        /// </summary>
        public void DeleteTransmitterNode(ExTreeNode _nod)
        {
            if (_nod.Parent != null)
            {
                if (_nod.Parent.Nodes.Count <= 1 && _nod.Parent.SelectedImageIndex == 2)
                {
                    ExTreeNode _selparent = (ExTreeNode)_nod.Parent;
                    _selparent.Transmitter.Terminal = true;
                }
                _nod.Remove();
            }
        }

        /// <summary>
        /// Moves a transmitter subtree into the list. The node and each descendant become list
        /// items if their ID isn't listed yet; each is marked terminal and stripped of children.
        /// The additions are written to the operation history, and the method stops silently at 100
        /// items.
        /// </summary>
        public void AddNoRegList(ListView _lv, ExTreeNode _nod)
        {
            ExListViewItem tmpnod = new ExListViewItem();
            // Tag must hold the hex ID and the name separated by a newline; the ID becomes the
            // item key, and the name (or "ID:" plus the ID) becomes its text.
            string[] splittext = _nod.Tag.ToString().Split('\n');
            _nod.Transmitter.Terminal = true;

            string strmsg = string.Empty;
            if (this.IsUnRegIDCheck(_nod.Transmitter))
            {
                if (_lv.Items.Count >= 100)
                {
                    return;
                }

                tmpnod.Name = splittext[0];
                if (splittext[1] != string.Empty)
                {
                    tmpnod.Text = splittext[1];
                }
                else
                {
                    tmpnod.Text = "ID:" + splittext[0];
                }
                // The top node is listed as a clone without children; descendants below are listed
                // as the tree nodes themselves.
                tmpnod.Terminal = (ExTreeNode)(_nod.Clone());
                tmpnod.Terminal.Nodes.Clear();
                tmpnod.ImageIndex = 2;
                tmpnod.StateImageIndex = 2;
                _lv.Items.Add(tmpnod);
                _lv.Items[tmpnod.Name].Selected = true;
                strmsg = "送信器ID：" + tmpnod.Terminal.Transmitter.ID.ToString("X").PadRight(8) +
                                "\x3000送信器名称：" + tmpnod.Terminal.Transmitter.Name + "\r\n";
            }


            // The descendants are collected into a flat list first, so clearing each one's
            // children inside the loop doesn't change what is iterated.
            ArrayList allnodeall = m_data.GetAllNodes(_nod.Nodes);
            for (int i = 0; i < allnodeall.Count; i++)
            {
                if (_lv.Items.Count >= 100)
                {
                    return;
                }
                tmpnod = new ExListViewItem();
                ExTreeNode allnod = (ExTreeNode)allnodeall[i];
                allnod.Transmitter.Terminal = true;
                string[] allsplittext = allnod.Tag.ToString().Split('\n');
                tmpnod.Name = allsplittext[0];
                if (allsplittext[1] != string.Empty)
                {
                    tmpnod.Text = allsplittext[1];
                }
                else
                {
                    tmpnod.Text = "ID:" + allsplittext[0];
                }
                allnod.Nodes.Clear();
                if (this.IsUnRegIDCheck(allnod.Transmitter))
                {
                    tmpnod.Terminal = allnod;
                    tmpnod.Terminal.Nodes.Clear();
                    tmpnod.ImageIndex = 2;
                    tmpnod.StateImageIndex = 2;
                    _lv.Items.Add(tmpnod);
                    strmsg += "送信器ID：" + tmpnod.Terminal.Transmitter.ID.ToString("X").PadRight(8) +
                        "\x3000送信器名称：" + tmpnod.Terminal.Transmitter.Name + "\r\n";
                }

            }
            // Finally the node itself loses its children, so it no longer holds the subtree that
            // was just listed.
            _nod.Nodes.Clear();
            if (strmsg != string.Empty)
            {
                // The history entry is written only when at least one transmitter was actually
                // added.
                m_dbthread.OperationHistoryThread(m_data.User.UserID, m_data.User.FullName, "予備送信器", "予備送信器を追加", string.Empty, "[追加した送信器]\r\n" + strmsg);
            }
        }
        #endregion

        public event ReceiverEventHandler ChangeRooting;
        public delegate void ReceiverEventHandler(object sender, ReceiverEventArgs e);
        /// <summary>
        /// Marks the receiver as in route-change mode before notifying subscribers, so handlers and
        /// later IsChangeRooting calls see the flag.
        /// </summary>
        protected virtual void OnChangeRooting(ReceiverEventArgs e)
        {
            e.Receiver.IsRootChange = true;
            if (ChangeRooting != null) ChangeRooting(this, e);
        }

        /// <summary>
        /// Confirms a tree-to-tree move that touches the receivers of both source and target. If
        /// both are already changing route, no prompt appears. Otherwise the user confirms, twice
        /// during auto logging. Each receiver not yet changing is backed up by ReceiverNo, and each
        /// receiver raises the log-cancel flag and a ChangeRooting event.
        /// </summary>
        public bool IsChangeRooting(ExTreeNode sorce, ExTreeNode target)
        {
            ExTreeNode[] _tmpnod = new ExTreeNode[2];
            DialogResult result;
            _tmpnod[0] = GetReceiverNode(sorce);
            _tmpnod[1] = GetReceiverNode(target);

            if (_tmpnod[0].Receiver.IsRootChange == true && _tmpnod[1].Receiver.IsRootChange == true)
            {
                return true;
            }

            result = MessageBox.Show("無線経路を変更しますがよろしいですか？\r\n変更後、無線経路を保存してください。", "無線経路変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (result == DialogResult.OK)
            {
                if (m_isautoLogging == true)
                {
                    result = MessageBox.Show("無線経路を変更すると、収録データ自動収集がキャンセルされますがよろしいですか？", "無線経路変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result != DialogResult.OK)
                    {
                        return false;
                    }
                }
                // When source and target share a receiver, the first pass backs it up and sets
                // IsRootChange, so the second pass skips the backup but raises the event again.
                for (int i = 0; i < _tmpnod.Length; i++)
                {
                    if (_tmpnod[i].Receiver.IsRootChange == false)
                    {
                        // Example: ReceiverNo 1 is stored in slot 0; InfoCopy then fills the
                        // cloned nodes from the live ones.
                        m_nodReceiverBackUp[_tmpnod[i].Receiver.ReceiverNo - 1] = (ExTreeNode)_tmpnod[i].Clone();
                        InfoCopy(m_nodReceiverBackUp[_tmpnod[i].Receiver.ReceiverNo - 1], _tmpnod[i]);
                    }
                    this.m_islogcancel = true;
                    ReceiverEventArgs e = new ReceiverEventArgs();
                    e.Receiver = _tmpnod[i].Receiver;
                    this.OnChangeRooting(e);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Single-receiver version used for list drops. If the receiver is already changing route,
        /// it returns true with no prompt; otherwise it confirms, backs up, sets the log-cancel
        /// flag and raises ChangeRooting.
        /// </summary>
        public bool IsChangeRooting(ExTreeNode _nod)
        {
            ExTreeNode _tmpnod = GetReceiverNode(_nod);
            DialogResult result;
            if (_tmpnod.Receiver.IsRootChange)
            {
                return true;
            }

            result = MessageBox.Show("無線経路を変更しますがよろしいですか？\r\n変更後、受信器コンテキストメニューの無線経路保存で保存してください。", "無線経路変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                if (m_isautoLogging == true)
                {
                    result = MessageBox.Show("無線経路を変更すると、収録データ自動収集がキャンセルされますがよろしいですか？", "無線経路変更確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result != DialogResult.OK)
                    {
                        return false;
                    }
                }

                m_nodReceiverBackUp[_tmpnod.Receiver.ReceiverNo - 1] = (ExTreeNode)_tmpnod.Clone();
                InfoCopy(m_nodReceiverBackUp[_tmpnod.Receiver.ReceiverNo - 1], _tmpnod);
                this.m_islogcancel = true;
                ReceiverEventArgs e = new ReceiverEventArgs();
                e.Receiver = _tmpnod.Receiver;
                this.OnChangeRooting(e);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Restores a receiver's children from its backup slot. It copies the receiver's current
        /// Transmitter array and clears its nodes. Each backed-up transmitter node takes its tag
        /// from the array entry at TerminalNo - 1 and passes its Info and Terminal flag into that
        /// entry. The backed-up top-level nodes are then added back under the receiver, and every
        /// list item's node loses its children.
        /// </summary>
        public void UndoReceiverSetting(ExTreeNode nodreceiver)
        {
            try
            {
                treeNetwork.BeginUpdate();
                // Array.Clone gives a new array holding the same TransmitterData references, so
                // the updates below reach the receiver's own entries.
                TransmitterData[] backvalue = (TransmitterData[])nodreceiver.Receiver.Transmitter.Clone();
                nodreceiver.Nodes.Clear();
                m_nodReceiverBackUp[nodreceiver.Receiver.ReceiverNo - 1].Receiver.Transmitter = backvalue;
                ArrayList nodall = m_data.GetAllNodes(m_nodReceiverBackUp[nodreceiver.Receiver.ReceiverNo - 1].Nodes);
                for (int i = 0; i < nodall.Count; i++)
                {
                    ExTreeNode tmpnod = (ExTreeNode)nodall[i];
                    // Example: TerminalNo 3 reads backvalue[2], and the tag becomes that entry's
                    // hex ID, a newline and its name.
                    TransmitterData tmpnod_t = backvalue[tmpnod.Transmitter.TerminalNo - 1];
                    tmpnod.Tag = tmpnod_t.ID.ToString("X") + "\n" + tmpnod_t.Name;
                    tmpnod_t.Info = tmpnod.Transmitter.Info;
                    tmpnod_t.Terminal = tmpnod.Transmitter.Terminal;
                }

                foreach (ExTreeNode node in m_nodReceiverBackUp[nodreceiver.Receiver.ReceiverNo - 1].Nodes)
                {
                    nodreceiver.Nodes.Add(node);
                }
                treeNetwork.EndUpdate();

                for (int i = 0; i < lstRooting.Items.Count; i++)
                {
                    ExListViewItem nod = (ExListViewItem)this.lstRooting.Items[i];
                    nod.Terminal.Nodes.Clear();
                }

            }
            catch (Exception err)
            {
                m_debug.DebugLog("UndoReceiverSetting", err);
            }

        }
        /// <summary>
        /// Pairs backup and live nodes by their position in the flattened order, so both subtrees
        /// must have the same shape. Transmitter nodes take the live Transmitter and Info through
        /// their Clone methods, and receiver nodes take the live Receiver the same way.
        /// </summary>
        private void InfoCopy(ExTreeNode targetnode, ExTreeNode sourcenode)
        {
            ArrayList backupall = m_data.GetAllNodes(targetnode.Nodes);
            ArrayList nodeall = m_data.GetAllNodes(sourcenode.Nodes);

            for (int i = 0; i < backupall.Count; i++)
            {
                ExTreeNode tmpnodbk = backupall[i] as ExTreeNode;
                ExTreeNode tmpnod = nodeall[i] as ExTreeNode;
                if (tmpnodbk.ImageIndex == 2)
                {
                    tmpnodbk.Transmitter = tmpnod.Transmitter.Clone();
                    tmpnodbk.Transmitter.Info = tmpnod.Transmitter.Info.Clone();
                    tmpnodbk.Transmitter.Terminal = tmpnod.Transmitter.Terminal;
                }
                if (tmpnodbk.ImageIndex == 1)
                {
                    tmpnodbk.Receiver = tmpnod.Receiver.Clone();
                    tmpnodbk.Transmitter.Info = tmpnod.Transmitter.Info.Clone();
                }
            }
        }


        /// <summary>
        /// Ends a route change on the UI side: clears the log-cancel flag and returns both controls
        /// to their normal background colours.
        /// </summary>
        public void CompleteSetting()
        {
            this.m_islogcancel = false;
            treeNetwork.BackColor = System.Drawing.SystemColors.Control;
            lstRooting.BackColor = System.Drawing.SystemColors.ControlLight;
        }

        /// <summary>
        /// Forces an immediate repaint, which runs the owner-draw handler again for each visible
        /// node.
        /// </summary>
        public void TreeRefresh()
        {
            treeNetwork.Refresh();
        }
    }
}
