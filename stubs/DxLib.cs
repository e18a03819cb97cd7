// Stand-in for DxLibDLL.DX, the DX Library's .NET wrapper: a Windows-only native renderer, input
// device and sound device that no registry serves. It is not the library: it draws, plays and
// reads no device. It hands out handles for files that exist, writes a line to standard output
// for each drawing, sound and frame, and takes the pad's state from standard input, a line a frame
// (words UP, DOWN, LEFT, RIGHT, 1). Written from this game's calls alone.
using System;
using System.Collections.Generic;
using System.IO;
namespace DxLibDLL{
	public static class DX{
		public const int DX_INPUT_KEY_PAD1 = 1;
		public const int PAD_INPUT_UP = 1, PAD_INPUT_DOWN = 2, PAD_INPUT_LEFT = 4, PAD_INPUT_RIGHT = 8, PAD_INPUT_1 = 16;
		public const int DX_PLAYTYPE_BACK = 1;
		static List<string> files = new List<string>(); //handle n names files[n-1]
		static int pad;
		static int load(string file){
			if(!File.Exists(file))return -1;
			files.Add(file);
			return files.Count;
		}
		static string file(int handle){
			return handle > 0 && handle <= files.Count ? files[handle - 1] : null;
		}
		public static int LoadGraph(string file){
			return load(file);
		}
		public static int LoadSoundMem(string file){
			return load(file);
		}
		public static int DeleteSoundMem(int handle){
			if(file(handle) == null)return -1;
			files[handle - 1] = null;
			return 0;
		}
		public static int DrawGraph(int x, int y, int handle, int transFlag){
			string name = file(handle);
			if(name == null)return -1;
			Console.WriteLine("draw " + name + " " + x + " " + y);
			return 0;
		}
		public static int DxLib_Init(){
			return 0;
		}
		public static int DxLib_End(){
			return 0;
		}
		/// <summary>
		/// Reads the next frame's line of input into the pad state; -1 at the end of input, as when
		/// the window is closed.
		/// </summary>
		public static int ProcessMessage(){
			string line = Console.ReadLine();
			if(line == null)return -1;
			pad = 0;
			foreach(string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)){
				if(word == "UP")pad |= PAD_INPUT_UP;
				if(word == "DOWN")pad |= PAD_INPUT_DOWN;
				if(word == "LEFT")pad |= PAD_INPUT_LEFT;
				if(word == "RIGHT")pad |= PAD_INPUT_RIGHT;
				if(word == "1")pad |= PAD_INPUT_1;
			}
			return 0;
		}
		public static int ClearDrawScreen(){
			return 0;
		}
		public static int ScreenFlip(){
			Console.WriteLine("flip");
			return 0;
		}
		public static int PlaySoundMem(int handle, int playType){
			string name = file(handle);
			if(name == null)return -1;
			Console.WriteLine("sound " + name);
			return 0;
		}
		public static int GetJoypadInputState(int inputType){
			return pad;
		}
	}
}
