namespace SolveIT2 { }
