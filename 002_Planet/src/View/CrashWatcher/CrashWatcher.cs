/*
 * MonoBehaviour that turns two string-taking callbacks into parameterless MemoryWarning and
 * CrachedLastTime events, ignoring the string argument.
 */
using System;
using UnityEngine;
using Planet.Tools;

namespace Planet.View.CrashWatcher
{
	public class CrashWatcher : MonoBehaviour
	{
		public event Action MemoryWarning;
		public event Action CrachedLastTime;

		public void ReceivedMemoryWarning(string param)
		{
			if (MemoryWarning!=null)
				MemoryWarning();
		}
		
		public void ApplicationCrashedLastTime(string param)
		{
			Logger.LogWarning("Unity - CrashWatcher - ApplicationCrashedLastTime");
			
			if (CrachedLastTime!=null)
				CrachedLastTime();
		}
	}
}
