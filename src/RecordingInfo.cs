/*
 * Holds when a recording started and whether it is personal and still needs processing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GalleMex.Logging;
using System;
using System.Web;
using GalleMex.BridaNix_Connection;

namespace GalleMex
{
	internal struct RecordingInfo
	{
		public DateTime dateStarted;
		public bool isPersonal;
		public bool needsProcessing;
	}
}
