namespace evnerel.fusion
{
  /// <summary>Expressions of different models are mixed.</summary>
  public class ModelError : System.Exception { public ModelError(string msg) : base(msg) { } }

  /// <summary>Data of the wrong length, or out of range, or unsorted.</summary>
  public class LengthError : System.Exception { public LengthError(string msg) : base(msg) { } }

  /// <summary>Shapes or dimensions that do not fit.</summary>
  public class DimensionError : System.Exception { public DimensionError(string msg) : base(msg) { } }

  /// <summary>An index outside the shape.</summary>
  public class IndexError : System.Exception { public IndexError(string msg) : base(msg) { } }

  /// <summary>A solver setting with an unknown name, or a value it does not take.</summary>
  public class ParameterError : System.Exception { public ParameterError(string msg) : base(msg) { } }

  /// <summary>An evaluation whose counts disagree with what it wrote.</summary>
  public class UnexpectedError : System.Exception { public UnexpectedError(string msg) : base(msg) { } }
}
