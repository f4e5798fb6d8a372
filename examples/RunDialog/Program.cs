System.Console.WriteLine("RunDialog: no dialog is joined yet");
return 1;
