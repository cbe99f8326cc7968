// Stand-in for the TreeView library of the handheld, which no registry serves: a WinForms tree
// placed in a form, raising AfterSelect with the TreeView as sender and Action telling how the
// node was chosen, and Node, which points at one node of it through Value.
using System;
using System.Windows.Forms;
namespace TreeView {
	public class TreeView {
		System.Windows.Forms.TreeView tree = new System.Windows.Forms.TreeView();
		public event EventHandler AfterSelect;
		// "bymouse", "bykeyboard" or "unknown".
		public string Action = "unknown";
		public TreeView(object form, int left, int top, int width, int height) {
			tree.SetBounds(left, top, width, height);
			tree.HideSelection = false;
			((Control)form).Controls.Add(tree);
			tree.AfterSelect += delegate(object s, TreeViewEventArgs e) {
				Action = e.Action.ToString().ToLower();
				if (AfterSelect != null) AfterSelect(this, EventArgs.Empty);
			};
		}
		public TreeNode AddNewNode(string text) {
			return tree.Nodes.Add(text);
		}
		public TreeNode GetNode(int index) {
			return tree.Nodes[index];
		}
		public TreeNode SelectedNode {
			get { return tree.SelectedNode; }
		}
		public int Width {
			get { return tree.Width; }
			set { tree.Width = value; }
		}
		public int Height {
			get { return tree.Height; }
			set { tree.Height = value; }
		}
		public int Indent {
			set { tree.Indent = value; }
		}
		public bool ShowLines {
			set { tree.ShowLines = value; }
		}
		public bool ShowRootLines {
			set { tree.ShowRootLines = value; }
		}
		public bool ShowPlusMinus {
			set { tree.ShowPlusMinus = value; }
		}
	}
	public class Node {
		public TreeNode Value;
		public string Text {
			get { return Value.Text; }
		}
		public int Count {
			get { return Value.Nodes.Count; }
		}
		public bool IsRoot {
			get { return Value.Parent == null; }
		}
		public TreeNode Parent {
			get { return Value.Parent; }
		}
		public TreeNode GetNode(int index) {
			return Value.Nodes[index];
		}
		public TreeNode AddNewNode(string text) {
			return Value.Nodes.Add(text);
		}
		public void Expand() {
			Value.Expand();
		}
	}
}
