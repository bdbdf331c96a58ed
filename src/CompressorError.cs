/// <summary>
/// Result codes for compression, from success to unsupported input.
/// </summary>
public enum CompressorError {
  eCompressNoError,
  eCompressAborted,
  eCompressReadFail,
  eCompressWriteFail,
  eCompressUnsupported
}
