/// <summary>
/// Compression types by position: eTypeZip is 0 and eTypeSitx is 1.
/// </summary>
public enum ConnectCompressionType {
  eTypeZip,
  eTypeSitx
}
