/*
 * Base contract for controllers that own an IView and can show or close it.
 */
using Planet.View;

namespace Planet.Controller
{
	public interface IViewController
	{
		IView View { get; }
		
		void Close();
	
		void ShowView();
	}
}
