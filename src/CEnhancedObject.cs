using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
namespace Telnorel {
	public delegate string del0();
	public delegate string del1(string a);
	public delegate string del2(string a, string b);
	public interface IStream {
		void Close();
	}
	public interface IEnhancedControl {
		void AddRunTimeEvent(string eventName, string subName);
	}
	public class CStreamReader : StreamReader, IStream {
		public CStreamReader(string path, Encoding encoding) : base(path, encoding) {}
	}
	public class CStreamWriter : StreamWriter, IStream {
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) {}
	}
	public class CCompareNumbers : IComparer {
		public int Compare(object x, object y) {
			return double.Parse(x.ToString(), b4p.cul).CompareTo(double.Parse(y.ToString(), b4p.cul));
		}
	}
	/// <summary>
	/// Carries the events of the program's objects to its subs. b4p is one, and so is the helper
	/// that b4p keeps in its field CEnhancedObject: both share the program's name table and the
	/// table of subs given at run time.
	/// </summary>
	public class CEnhancedObject {
		b4p owner;
		// Object -> its name, "__main_<name>".
		public Hashtable htShemotAzamim;
		// "<name>_<event>" -> the sub AddRunTimeEvent gave it.
		Hashtable htRunTimeSubs;
		protected CEnhancedObject() {
			owner = (b4p)this;
			htShemotAzamim = new Hashtable();
			htRunTimeSubs = new Hashtable();
		}
		public CEnhancedObject(b4p owner) {
			this.owner = owner;
			htShemotAzamim = owner.htShemotAzamim;
			htRunTimeSubs = ((CEnhancedObject)owner).htRunTimeSubs;
		}
		object SubOf(string name, string eventName) {
			string key = name + "_" + eventName.ToLower(b4p.cul);
			return owner.htSubs[(string)htRunTimeSubs[key] ?? key];
		}
		/// <summary>
		/// Runs the sub of a control's event, "__main_<name>_<event>" unless AddRunTimeEvent named
		/// another, with as many of args as its delegate takes. An event with no sub does nothing.
		/// </summary>
		public string RaiseEvent(string name, string eventName, params string[] args) {
			object sub = SubOf(name, eventName);
			string a = args.Length > 0 ? args[0] : "", b = args.Length > 1 ? args[1] : "";
			if (sub is del0) return ((del0)sub)();
			if (sub is del1) return ((del1)sub)(a);
			if (sub is del2) return ((del2)sub)(a, b);
			return "";
		}
		/// <summary>
		/// The handler of the events that outside objects raise, such as FormLib's Resize and
		/// TreeView's AfterSelect: the sender's name comes from htShemotAzamim, and the first of its
		/// events that has a sub runs.
		/// </summary>
		public void MetapelEruim(object sender, EventArgs e) {
			string name = (string)htShemotAzamim[sender];
			if (name == null) return;
			foreach (EventInfo ev in sender.GetType().GetEvents()) {
				if (SubOf(name, ev.Name) != null) {
					RaiseEvent(name, ev.Name);
					return;
				}
			}
		}
		public object GetControlStringOrRef(string module, string name) {
			return owner.htControls["__" + module.ToLower(b4p.cul) + "_" + name.ToLower(b4p.cul)];
		}
		public void SetRunTimeSub(string name, string eventName, string subName) {
			htRunTimeSubs[name + "_" + eventName.ToLower(b4p.cul)] = subName.ToLower(b4p.cul);
		}
		public void AddRunTimeEvent(object o, string name, string eventName, string subName) {
			SetRunTimeSub(name, eventName, subName);
			htShemotAzamim[o] = name;
			EventInfo ev = o.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			if (ev != null && ev.EventHandlerType == typeof(EventHandler)) ev.AddEventHandler(o, new EventHandler(MetapelEruim));
		}
		/// <summary>
		/// Joins every plain event of an object the program does not know to the handler above.
		/// </summary>
		public void AddEventsForUnknownControls(object o, string name) {
			htShemotAzamim[o] = name;
			foreach (EventInfo ev in o.GetType().GetEvents()) {
				if (ev.EventHandlerType == typeof(EventHandler)) ev.AddEventHandler(o, new EventHandler(MetapelEruim));
			}
		}
	}
}
