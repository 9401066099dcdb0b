// Stand-in for the game's platform, GPU and feature-flag services: native loading is available.
public class IOJGMIHDOHJ { public static IOJGMIHDOHJ I { get; } = new(); public bool KOHBEBIPMAO() => true; }
public class LBGIIJDIMLM { public static LBGIIJDIMLM I { get; } = new(); public bool NGHBGPKKIMJ() => true; }
public class JIGOLMHPFHA { public static JIGOLMHPFHA I { get; } = new(); public bool EOBKCCLDDNP() => true; }
public class NIKMHANLPAG { public static NIKMHANLPAG I { get; } = new(); public bool EOBKCCLDDNP() => true; }
