/*
 * Contract for configuring a scan. The frame, point format, manager and resolution are settable
 * properties, and each has a list or factory method that names or builds the kinds available.
 * EstimateScan runs synchronously. BeginEstimateScan and EndEstimateScan form the standard
 * begin/end pair: the IAsyncResult returned by Begin is passed to End, which yields the estimate.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public interface IScanParameter
	{
		IFrame Frame { get; set; }

		PointFormatType PointFormatType { get; set; }

		IScanManagement Manager { get; set; }

		IScanResolution Resolution { get; set; }

		IAsyncResult BeginEstimateScan(AsyncCallback callback, object state);

		IFrame CreateScanFrame(FrameType scanFrameType);

		IEnumerable<ScanManageType> ListSupportedScanManageTypes();

		IScanResolution CreateScanResolution(ResolutionType resolutionType);

		IScanEstimate EndEstimateScan(IAsyncResult asyncResult);

		IScanEstimate EstimateScan();

		bool SaveParameter();

		IEnumerable<FrameType> ListAllFrameTypes();

		IEnumerable<PointFormatType> ListAllPointFormatTypes();

		IEnumerable<ResolutionType> ListAllScanResolutionTypes();

		IScanManagement CreateScanManager(ScanManageType manageType);
	}
}
