// Stand-in for the Vuforia SDK, not the SDK. Tap () stands in for a hand covering a virtual button, then leaving it.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia {
	public interface IVirtualButtonEventHandler {
		void OnButtonPressed (VirtualButtonAbstractBehaviour vb);
		void OnButtonReleased (VirtualButtonAbstractBehaviour vb);
	}

	public class VirtualButtonAbstractBehaviour : MonoBehaviour {
		List<IVirtualButtonEventHandler> handlers = new List<IVirtualButtonEventHandler> ();

		public void RegisterEventHandler (IVirtualButtonEventHandler handler) {
			handlers.Add (handler);
		}

		public void Tap () {
			foreach (var handler in handlers)
				handler.OnButtonPressed (this);
			foreach (var handler in handlers)
				handler.OnButtonReleased (this);
		}
	}

	public class VirtualButtonBehaviour : VirtualButtonAbstractBehaviour {
	}
}
