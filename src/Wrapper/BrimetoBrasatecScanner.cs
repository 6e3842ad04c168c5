namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

/// <summary>
/// Holds no members. Native access goes through BrimetoBrasatecScannerPINVOKE.
/// </summary>
public class BrimetoBrasatecScanner {
}

}
