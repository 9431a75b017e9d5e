// Stand-in for the product's installer, which can't be had: it only says that it was started.
class ElneRelSetup
{
	static void Main()
	{
		System.Console.Error.WriteLine("ElneRelSetup stand-in: started, nothing to install");
	}
}
