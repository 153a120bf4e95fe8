// The host's part, which Unity plays in the game: starts at the scene named on the command line, or at "Main".
return Exemplo.Jogar(args.Length > 0 ? args[0] : "Main", System.Console.In, System.Console.Out);
