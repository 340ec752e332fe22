internal partial class Module1
{
	internal static void ddo()
	{
		// ddo through dfy each store one fixed constant into one static field and do nothing else.
		// A field keeps whatever it held before, which is the type's default if nothing has
		// written it, until its setter runs; none of the methods here read these fields back. The
		// same values, in the same order, are assigned again starting at dgk, djc, dlu, dom, dre,
		// dtw and dwo, each time to a different set of fields. Editing one value here leaves the
		// matching fields in the other sets unchanged.
		fa = 0;
	}

	internal static void ddp()
	{
		// From fa to em the values climb 0, 2, 10, 14, 18, 22, 28, 34, and from ei to ea they fall
		// 24, 12, 8, 4, 0. Each setter stands alone, so calling one out of sequence changes only
		// its own field.
		ey = 2;
	}

	internal static void ddq()
	{
		ew = 10;
	}

	internal static void ddr()
	{
		eu = 14;
	}

	internal static void dds()
	{
		es = 18;
	}

	internal static void ddt()
	{
		eq = 22;
	}

	internal static void ddu()
	{
		eo = 28;
	}

	internal static void ddv()
	{
		em = 34;
	}

	internal static void ddw()
	{
		// 19778 is below 32767, so it fits without wrapping in any signed or unsigned field of 16
		// bits or more.
		ek = 19778;
	}

	internal static void ddx()
	{
		ei = 24;
	}

	internal static void ddy()
	{
		eg = 12;
	}

	internal static void ddz()
	{
		ee = 8;
	}

	internal static void dea()
	{
		ec = 4;
	}

	internal static void deb()
	{
		ea = 0;
	}

	internal static void dec()
	{
		// 16711680, 65280 and 255, written to dy, dw and du, are 0xFF0000, 0xFF00 and 0xFF. Each
		// covers a different byte of a 32-bit value, so AND-ing one value with all three gives
		// three non-overlapping parts, e.g. 0x123456 & 0xFF0000 = 0x120000. The u suffix makes
		// each literal a uint.
		dy = 16711680u;
	}

	internal static void ded()
	{
		dw = 65280u;
	}

	internal static void dee()
	{
		du = 255u;
	}

	internal static void def()
	{
		ds = 16;
	}

	internal static void deg()
	{
		dq = 8;
	}

	internal static void deh()
	{
		dn = 0;
	}

	internal static void dei()
	{
		// dl down to cx take 128, 64, 32, 16, 8, 4, 2 and 1, each a single bit from bit 7 to bit
		// 0. Any combination of them OR-ed together gives a distinct value from 0 to 255; for
		// example 128 | 4 | 1 is 133.
		dl = 128;
	}

	internal static void dej()
	{
		dj = 64;
	}

	internal static void dek()
	{
		dh = 32;
	}

	internal static void del()
	{
		df = 16;
	}

	internal static void dem()
	{
		dd = 8;
	}

	internal static void den()
	{
		db = 4;
	}

	internal static void deo()
	{
		cz = 2;
	}

	internal static void dep()
	{
		cx = 1;
	}

	internal static void deq()
	{
		cv = 98;
	}

	internal static void der()
	{
		ct = 50;
	}

	internal static void des()
	{
		cr = 14854;
	}

	internal static void det()
	{
		// 8589934591 is 2^33 - 1, larger than uint.MaxValue (4294967295). The ul suffix keeps the
		// literal 64-bit unsigned, and a narrower field type would not accept it.
		cp = 8589934591ul;
	}

	internal static void deu()
	{
		cn = 0u;
	}

	internal static void dev()
	{
		cl = 512;
	}

	internal static void dew()
	{
		cj = 4;
	}

	internal static void dex()
	{
		ch = 6;
	}

	internal static void dey()
	{
		cf = 21;
	}

	internal static void dez()
	{
		cd = 192;
	}

	internal static void dfa()
	{
		// cd and cb both get 192 from separate methods, so either can be changed without touching
		// the other.
		cb = 192;
	}

	internal static void dfb()
	{
		bz = 0;
	}

	internal static void dfc()
	{
		bw = 0;
	}

	internal static void dfd()
	{
		bu = 16;
	}

	internal static void dfe()
	{
		// From bs onward the values come in triples where two fields share one value and the third
		// is that value plus 16: 1, 1, 17; 2, 2, 18; 4, 4, 20; 7, 7, 23; 8, 8, 24; 48, 48, 64; 49,
		// 49, 65.
		bs = 1;
	}

	internal static void dff()
	{
		bq = 1;
	}

	internal static void dfg()
	{
		bo = 17;
	}

	internal static void dfh()
	{
		bm = 2;
	}

	internal static void dfi()
	{
		bk = 2;
	}

	internal static void dfj()
	{
		bi = 18;
	}

	internal static void dfk()
	{
		bg = 4;
	}

	internal static void dfl()
	{
		be = 4;
	}

	internal static void dfm()
	{
		bc = 20;
	}

	internal static void dfn()
	{
		ba = 7;
	}

	internal static void dfo()
	{
		ay = 7;
	}

	internal static void dfp()
	{
		aw = 23;
	}

	internal static void dfq()
	{
		au = 8;
	}

	internal static void dfr()
	{
		ar = 8;
	}

	internal static void dfs()
	{
		ap = 24;
	}

	internal static void dft()
	{
		an = 48;
	}

	internal static void dfu()
	{
		al = 48;
	}

	internal static void dfv()
	{
		aj = 64;
	}

	internal static void dfw()
	{
		ah = 49;
	}

	internal static void dfx()
	{
		af = 49;
	}

	internal static void dfy()
	{
		ad = 65;
	}

	internal static void dfz(string WarningMessage)
	{
		// Console.Beep returns only after its tone has played, so both sounds come before the box.
		// MessageBox.Show is modal and returns only when OK is clicked, which holds the caller of
		// dfz until the user dismisses the warning.
		System.Console.Beep();
		// The argument 48 (exclamation) here and 16 (hand) in dga are the only difference between
		// the two beeps, apart from the caption and icon.
		MessageBeep(48);
		System.Windows.Forms.MessageBox.Show(WarningMessage, "* WARNING *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
	}

	internal static void dga(string ErrorMessage)
	{
		// Like dfz, dga holds its caller on the modal box until OK is pressed.
		System.Console.Beep();
		MessageBeep(16);
		System.Windows.Forms.MessageBox.Show(ErrorMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
	}

	internal static byte[] dgd(string StringToConvert)
	{
		// UnicodeEncoding with no arguments gives UTF-16 little-endian with no byte-order mark,
		// two bytes per char, so "AB" becomes 41 00 42 00. An empty string yields an empty array.
		// A null string fails at ToCharArray with NullReferenceException before any encoding
		// happens.
		return new System.Text.UnicodeEncoding().GetBytes(StringToConvert.ToCharArray());
	}

	internal static byte[] HashPassword(string StringToHash)
	{
		byte[] bytes;
		// The input is wrapped between two fixed strings before hashing. The digest therefore
		// differs from a plain SHA-256 of the input, and only the same wrapping reproduces it.
		// string.Concat treats null as an empty string, so a null input hashes the same as ""
		// instead of throwing.
		string s = string.Concat(string.Concat("SALT_PREFIX", StringToHash), "SALT_SUFFIX");
		// The wrapped text is encoded as UTF-16 little-endian, as in dgd, so each char costs two
		// bytes; a four-char input adds eight bytes between the fixed parts. Digests match only
		// when both sides use the same encoding.
		bytes = new System.Text.UnicodeEncoding().GetBytes(s.ToCharArray());
		// ComputeHash returns a new 32-byte SHA-256 digest, and equal inputs always give equal
		// bytes. These 32 bytes are what RestoreFactoryPassword writes to the registry.
		return new System.Security.Cryptography.SHA256Managed().ComputeHash(bytes);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsPasswordStored()
	{
		Microsoft.Win32.RegistryKey registryKey = null;
		try
		{
			// The path is relative to LocalMachine, so a key of the same name under the current
			// user's hive does not count.
			registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RenbeZa\\SWDLA\\1.00");
			// OpenSubKey returns null, and does not throw, when the key is absent. The key is
			// opened read-only here, and only its presence is kept.
			if (registryKey != null)
				registryKey.Close();
			// Close releases the handle but leaves the variable set, so this test still reports
			// true for a key that was found.
			return registryKey != null;
		}
		catch (System.ArgumentNullException)
		{
			// The two argument exceptions count as an absent key, while ObjectDisposedException
			// and SecurityException below count as present. A process denied read access therefore
			// gets true, and RestoreFactoryPassword then goes on to try DeleteSubKey. Any other
			// exception type passes out to the caller.
			return false;
		}
		catch (System.ArgumentException)
		{
			return false;
		}
		catch (System.ObjectDisposedException)
		{
			return true;
		}
		catch (System.Security.SecurityException)
		{
			return true;
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool RestoreFactoryPassword()
	{
		// The hash is computed before the try block. Nothing in HashPassword is inside this method's
		// catch.
		byte[] value = HashPassword("1673");
		// registryKey starts as null so that the finally block can tell whether CreateSubKey
		// returned a handle that must be closed.
		Microsoft.Win32.RegistryKey registryKey = null;
		try
		{
			// The delete runs only when IsPasswordStored reports the key as present, because
			// DeleteSubKey throws on a missing key. DeleteSubKey also throws if the key has child keys, and
			// that case ends in the catch with false.
			if (IsPasswordStored())
			{
				Microsoft.Win32.Registry.LocalMachine.DeleteSubKey("SOFTWARE\\RenbeZa\\SWDLA\\1.00");
			}
			// CreateSubKey opens the key when it exists and creates it otherwise, so this also
			// covers the case where the delete was skipped. ReadWriteSubTree asks for a writable
			// handle, which SetValue needs next.
			registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RenbeZa\\SWDLA\\1.00", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
			// The digest is stored as a binary value under the name appdata, replacing any earlier
			// value of that name. Its length is the 32 bytes from HashPassword.
			registryKey.SetValue("appdata", value, Microsoft.Win32.RegistryValueKind.Binary);
			// true means the optional delete, the create and the write all finished without
			// throwing.
			return true;
		}
		catch (System.Exception)
		{
			// Every exception from the try ends here and becomes false, including types
			// IsPasswordStored lets through and a lack of write access to LocalMachine. A false
			// result does not mean the registry is unchanged: if DeleteSubKey succeeded and a
			// later step threw, the key is already gone.
			return false;
		}
		finally
		{
			// The finally runs after the success return and after the catch, so the handle from
			// CreateSubKey is closed whichever way the method leaves.
			if (registryKey != null)
				registryKey.Close();
		}
	}

	internal static void dgh()
	{
		// dgh, dgi and dgj each set one flag to false and have no other effect.
		ab = false;
	}

	internal static void dgi()
	{
		z = false;
	}

	internal static void dgj()
	{
		w = false;
	}

	internal static void dgk()
	{
		// dgk through diu repeat the constants of ddo through dfy value for value, on the fields
		// from kf down to fi. None of these methods touch the first set.
		kf = 0;
	}

	internal static void dgl()
	{
		kd = 2;
	}

	internal static void dgm()
	{
		kb = 10;
	}

	internal static void dgn()
	{
		jz = 14;
	}

	internal static void dgo()
	{
		jx = 18;
	}

	internal static void dgp()
	{
		jv = 22;
	}

	internal static void dgq()
	{
		jt = 28;
	}

	internal static void dgr()
	{
		jr = 34;
	}

	internal static void dgs()
	{
		jp = 19778;
	}

	internal static void dgt()
	{
		jn = 24;
	}

	internal static void dgu()
	{
		jl = 12;
	}

	internal static void dgv()
	{
		jj = 8;
	}

	internal static void dgw()
	{
		jh = 4;
	}

	internal static void dgx()
	{
		jf = 0;
	}

	internal static void dgy()
	{
		// jd, jb and iz receive the same three byte masks as dy, dw and du.
		jd = 16711680u;
	}

	internal static void dgz()
	{
		jb = 65280u;
	}

	internal static void dha()
	{
		iz = 255u;
	}

	internal static void dhb()
	{
		ix = 16;
	}

	internal static void dhc()
	{
		iv = 8;
	}

	internal static void dhd()
	{
		it = 0;
	}

	internal static void dhe()
	{
		iq = 128;
	}

	internal static void dhf()
	{
		io = 64;
	}

	internal static void dhg()
	{
		il = 32;
	}

	internal static void dhh()
	{
		ij = 16;
	}

	internal static void dhi()
	{
		ih = 8;
	}

	internal static void dhj()
	{
		ie = 4;
	}

	internal static void dhk()
	{
		ic = 2;
	}

	internal static void dhl()
	{
		ia = 1;
	}

	internal static void dhm()
	{
		hy = 98;
	}

	internal static void dhn()
	{
		hw = 50;
	}

	internal static void dho()
	{
		hu = 14854;
	}

	internal static void dhp()
	{
		// hs gets the same 2^33 - 1 as cp and needs the ul suffix for the same reason.
		hs = 8589934591ul;
	}

	internal static void dhq()
	{
		hq = 0u;
	}

	internal static void dhr()
	{
		ho = 512;
	}

	internal static void dhs()
	{
		hm = 4;
	}

	internal static void dht()
	{
		hk = 6;
	}

	internal static void dhu()
	{
		hi = 21;
	}

	internal static void dhv()
	{
		hg = 192;
	}

	internal static void dhw()
	{
		he = 192;
	}

	internal static void dhx()
	{
		hc = 0;
	}

	internal static void dhy()
	{
		ha = 0;
	}

	internal static void dhz()
	{
		gy = 16;
	}

	internal static void dia()
	{
		gw = 1;
	}

	internal static void dib()
	{
		gu = 1;
	}

	internal static void dic()
	{
		gs = 17;
	}

	internal static void did()
	{
		gq = 2;
	}

	internal static void die()
	{
		go = 2;
	}

	internal static void dif()
	{
		gm = 18;
	}

	internal static void dig()
	{
		gk = 4;
	}

	internal static void dih()
	{
		gi = 4;
	}

	internal static void dii()
	{
		gg = 20;
	}

	internal static void dij()
	{
		ge = 7;
	}

	internal static void dik()
	{
		gc = 7;
	}

	internal static void dil()
	{
		ga = 23;
	}

	internal static void dim()
	{
		fy = 8;
	}

	internal static void din()
	{
		fw = 8;
	}

	internal static void dio()
	{
		fu = 24;
	}

	internal static void dip()
	{
		fs = 48;
	}

	internal static void diq()
	{
		fq = 48;
	}

	internal static void dir()
	{
		fo = 64;
	}

	internal static void dis()
	{
		fm = 49;
	}

	internal static void dit()
	{
		fk = 49;
	}

	internal static void diu()
	{
		fi = 65;
	}

	internal static void div(string WarningMessage)
	{
		// div and diw run the same beep-then-modal-box steps as dfz and dga, with the same
		// captions and icons. A change to one pair's text or sound does not reach the others.
		System.Console.Beep();
		MessageBeep(48);
		System.Windows.Forms.MessageBox.Show(WarningMessage, "* WARNING *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
	}

	internal static void diw(string ErrorMessage)
	{
		System.Console.Beep();
		MessageBeep(16);
		System.Windows.Forms.MessageBox.Show(ErrorMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
	}

	internal static void diz()
	{
		// diz, dja and djb clear three more flags: fg, fe and fc.
		fg = false;
	}

	internal static void dja()
	{
		fe = false;
	}

	internal static void djb()
	{
		fc = false;
	}

	internal static void djc()
	{
		// djc through dlm apply the same constants again, to the fields from pj down to kn.
		pj = 0;
	}

	internal static void djd()
	{
		ph = 2;
	}

	internal static void dje()
	{
		pf = 10;
	}

	internal static void djf()
	{
		pd = 14;
	}

	internal static void djg()
	{
		pb = 18;
	}

	internal static void djh()
	{
		oz = 22;
	}

	internal static void dji()
	{
		ox = 28;
	}

	internal static void djj()
	{
		ov = 34;
	}

	internal static void djk()
	{
		ot = 19778;
	}

	internal static void djl()
	{
		oq = 24;
	}

	internal static void djm()
	{
		oo = 12;
	}

	internal static void djn()
	{
		ol = 8;
	}

	internal static void djo()
	{
		oj = 4;
	}

	internal static void djp()
	{
		oh = 0;
	}

	internal static void djq()
	{
		of = 16711680u;
	}

	internal static void djr()
	{
		od = 65280u;
	}

	internal static void djs()
	{
		ob = 255u;
	}

	internal static void djt()
	{
		nz = 16;
	}

	internal static void dju()
	{
		nx = 8;
	}

	internal static void djv()
	{
		nv = 0;
	}

	internal static void djw()
	{
		nt = 128;
	}

	internal static void djx()
	{
		nr = 64;
	}

	internal static void djy()
	{
		np = 32;
	}

	internal static void djz()
	{
		nn = 16;
	}

	internal static void dka()
	{
		nl = 8;
	}

	internal static void dkb()
	{
		nj = 4;
	}

	internal static void dkc()
	{
		nh = 2;
	}

	internal static void dkd()
	{
		nf = 1;
	}

	internal static void dke()
	{
		nd = 98;
	}

	internal static void dkf()
	{
		nb = 50;
	}

	internal static void dkg()
	{
		mz = 14854;
	}

	internal static void dkh()
	{
		// mx, like cp and hs, takes 2^33 - 1 as a 64-bit unsigned literal.
		mx = 8589934591ul;
	}

	internal static void dki()
	{
		mv = 0u;
	}

	internal static void dkj()
	{
		mt = 512;
	}

	internal static void dkk()
	{
		mr = 4;
	}

	internal static void dkl()
	{
		mp = 6;
	}

	internal static void dkm()
	{
		mn = 21;
	}

	internal static void dkn()
	{
		ml = 192;
	}

	internal static void dko()
	{
		mj = 192;
	}

	internal static void dkp()
	{
		mh = 0;
	}

	internal static void dkq()
	{
		mf = 0;
	}

	internal static void dkr()
	{
		md = 16;
	}

	internal static void dks()
	{
		mb = 1;
	}

	internal static void dkt()
	{
		lz = 1;
	}

	internal static void dku()
	{
		lx = 17;
	}

	internal static void dkv()
	{
		lv = 2;
	}

	internal static void dkw()
	{
		lt = 2;
	}

	internal static void dkx()
	{
		lr = 18;
	}

	internal static void dky()
	{
		lp = 4;
	}

	internal static void dkz()
	{
		ln = 4;
	}

	internal static void dla()
	{
		ll = 20;
	}

	internal static void dlb()
	{
		lj = 7;
	}

	internal static void dlc()
	{
		lh = 7;
	}

	internal static void dld()
	{
		lf = 23;
	}

	internal static void dle()
	{
		ld = 8;
	}

	internal static void dlf()
	{
		lb = 8;
	}

	internal static void dlg()
	{
		kz = 24;
	}

	internal static void dlh()
	{
		kx = 48;
	}

	internal static void dli()
	{
		kv = 48;
	}

	internal static void dlj()
	{
		kt = 64;
	}

	internal static void dlk()
	{
		kr = 49;
	}

	internal static void dll()
	{
		kp = 49;
	}

	internal static void dlm()
	{
		kn = 65;
	}

	internal static void dln(string WarningMessage)
	{
		// dln and dlo show the same warning and error boxes as dfz and dga.
		System.Console.Beep();
		MessageBeep(48);
		System.Windows.Forms.MessageBox.Show(WarningMessage, "* WARNING *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
	}

	internal static void dlo(string ErrorMessage)
	{
		System.Console.Beep();
		MessageBeep(16);
		System.Windows.Forms.MessageBox.Show(ErrorMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
	}

	internal static void dlr()
	{
		// dlr, dls and dlt clear kl, kj and kh and do nothing else.
		kl = false;
	}

	internal static void dls()
	{
		kj = false;
	}

	internal static void dlt()
	{
		kh = false;
	}

	internal static void dlu()
	{
		// dlu through doe start a fourth set, um down to pr, with the same values in the same
		// order as ddo through dfy.
		um = 0;
	}

	internal static void dlv()
	{
		uk = 2;
	}

	internal static void dlw()
	{
		ui = 10;
	}

	internal static void dlx()
	{
		ug = 14;
	}

	internal static void dly()
	{
		ue = 18;
	}

	internal static void dlz()
	{
		uc = 22;
	}

	internal static void dma()
	{
		ua = 28;
	}

	internal static void dmb()
	{
		ty = 34;
	}

	internal static void dmc()
	{
		tw = 19778;
	}

	internal static void dmd()
	{
		tu = 24;
	}

	internal static void dme()
	{
		ts = 12;
	}

	internal static void dmf()
	{
		tq = 8;
	}

	internal static void dmg()
	{
		to = 4;
	}

	internal static void dmh()
	{
		tl = 0;
	}

	internal static void dmi()
	{
		tj = 16711680u;
	}

	internal static void dmj()
	{
		th = 65280u;
	}

	internal static void dmk()
	{
		tf = 255u;
	}

	internal static void dml()
	{
		td = 16;
	}

	internal static void dmm()
	{
		tb = 8;
	}

	internal static void dmn()
	{
		sz = 0;
	}

	internal static void dmo()
	{
		sx = 128;
	}

	internal static void dmp()
	{
		sv = 64;
	}

	internal static void dmq()
	{
		st = 32;
	}

	internal static void dmr()
	{
		sr = 16;
	}

	internal static void dms()
	{
		sp = 8;
	}

	internal static void dmt()
	{
		sn = 4;
	}

	internal static void dmu()
	{
		sl = 2;
	}

	internal static void dmv()
	{
		sj = 1;
	}

	internal static void dmw()
	{
		sh = 98;
	}

	internal static void dmx()
	{
		sf = 50;
	}

	internal static void dmy()
	{
		sd = 14854;
	}

	internal static void dmz()
	{
		// sb takes the same 2^33 - 1 as cp.
		sb = 8589934591ul;
	}

	internal static void dna()
	{
		rz = 0u;
	}

	internal static void dnb()
	{
		rx = 512;
	}

	internal static void dnc()
	{
		rv = 4;
	}

	internal static void dnd()
	{
		rt = 6;
	}

	internal static void dne()
	{
		rr = 21;
	}

	internal static void dnf()
	{
		rp = 192;
	}

	internal static void dng()
	{
		rn = 192;
	}

	internal static void dnh()
	{
		rl = 0;
	}

	internal static void dni()
	{
		rj = 0;
	}

	internal static void dnj()
	{
		rh = 16;
	}

	internal static void dnk()
	{
		rf = 1;
	}

	internal static void dnl()
	{
		rd = 1;
	}

	internal static void dnm()
	{
		rb = 17;
	}

	internal static void dnn()
	{
		qz = 2;
	}

	internal static void dno()
	{
		qx = 2;
	}

	internal static void dnp()
	{
		qv = 18;
	}

	internal static void dnq()
	{
		qt = 4;
	}

	internal static void dnr()
	{
		qr = 4;
	}

	internal static void dns()
	{
		qp = 20;
	}

	internal static void dnt()
	{
		qn = 7;
	}

	internal static void dnu()
	{
		ql = 7;
	}

	internal static void dnv()
	{
		qj = 23;
	}

	internal static void dnw()
	{
		qh = 8;
	}

	internal static void dnx()
	{
		qf = 8;
	}

	internal static void dny()
	{
		qd = 24;
	}

	internal static void dnz()
	{
		qb = 48;
	}

	internal static void doa()
	{
		pz = 48;
	}

	internal static void dob()
	{
		px = 64;
	}

	internal static void doc()
	{
		pv = 49;
	}

	internal static void dod()
	{
		pt = 49;
	}

	internal static void doe()
	{
		pr = 65;
	}

	internal static void dof(string WarningMessage)
	{
		// dof and dog repeat the warning and error boxes of dfz and dga.
		System.Console.Beep();
		MessageBeep(48);
		System.Windows.Forms.MessageBox.Show(WarningMessage, "* WARNING *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
	}

	internal static void dog(string ErrorMessage)
	{
		System.Console.Beep();
		MessageBeep(16);
		System.Windows.Forms.MessageBox.Show(ErrorMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
	}

	internal static void doj()
	{
		// doj, dok and dol clear pp, pn and pl.
		pp = false;
	}

	internal static void dok()
	{
		pn = false;
	}

	internal static void dol()
	{
		pl = false;
	}

	internal static void dom()
	{
		// dom through dqw, on zo down to uu, form a fifth set of the same constants.
		zo = 0;
	}

	internal static void don()
	{
		zm = 2;
	}

	internal static void doo()
	{
		zk = 10;
	}

	internal static void dop()
	{
		zi = 14;
	}

	internal static void doq()
	{
		zg = 18;
	}

	internal static void dor()
	{
		ze = 22;
	}

	internal static void dos()
	{
		zc = 28;
	}

	internal static void dot()
	{
		za = 34;
	}

	internal static void dou()
	{
		yy = 19778;
	}

	internal static void dov()
	{
		yw = 24;
	}

	internal static void dow()
	{
		yu = 12;
	}

	internal static void dox()
	{
		ys = 8;
	}

	internal static void doy()
	{
		yq = 4;
	}

	internal static void doz()
	{
		yo = 0;
	}

	internal static void dpa()
	{
		ym = 16711680u;
	}

	internal static void dpb()
	{
		yk = 65280u;
	}

	internal static void dpc()
	{
		yi = 255u;
	}

	internal static void dpd()
	{
		yg = 16;
	}

	internal static void dpe()
	{
		ye = 8;
	}

	internal static void dpf()
	{
		yc = 0;
	}

	internal static void dpg()
	{
		ya = 128;
	}

	internal static void dph()
	{
		xy = 64;
	}

	internal static void dpi()
	{
		xw = 32;
	}

	internal static void dpj()
	{
		xu = 16;
	}

	internal static void dpk()
	{
		xs = 8;
	}

	internal static void dpl()
	{
		xq = 4;
	}

	internal static void dpm()
	{
		xo = 2;
	}

	internal static void dpn()
	{
		xm = 1;
	}

	internal static void dpo()
	{
		xk = 98;
	}

	internal static void dpp()
	{
		xi = 50;
	}

	internal static void dpq()
	{
		xg = 14854;
	}

	internal static void dpr()
	{
		xe = 8589934591ul;
	}

	internal static void dps()
	{
		xc = 0u;
	}

	internal static void dpt()
	{
		xa = 512;
	}

	internal static void dpu()
	{
		wy = 4;
	}

	internal static void dpv()
	{
		ww = 6;
	}

	internal static void dpw()
	{
		wu = 21;
	}

	internal static void dpx()
	{
		ws = 192;
	}

	internal static void dpy()
	{
		wq = 192;
	}

	internal static void dpz()
	{
		wo = 0;
	}

	internal static void dqa()
	{
		wm = 0;
	}

	internal static void dqb()
	{
		wk = 16;
	}

	internal static void dqc()
	{
		wi = 1;
	}

	internal static void dqd()
	{
		wg = 1;
	}

	internal static void dqe()
	{
		we = 17;
	}

	internal static void dqf()
	{
		wc = 2;
	}

	internal static void dqg()
	{
		wa = 2;
	}

	internal static void dqh()
	{
		vy = 18;
	}

	internal static void dqi()
	{
		vw = 4;
	}

	internal static void dqj()
	{
		vu = 4;
	}

	internal static void dqk()
	{
		vs = 20;
	}

	internal static void dql()
	{
		vq = 7;
	}

	internal static void dqm()
	{
		vo = 7;
	}

	internal static void dqn()
	{
		vm = 23;
	}

	internal static void dqo()
	{
		vk = 8;
	}

	internal static void dqp()
	{
		vi = 8;
	}

	internal static void dqq()
	{
		vg = 24;
	}

	internal static void dqr()
	{
		ve = 48;
	}

	internal static void dqs()
	{
		vc = 48;
	}

	internal static void dqt()
	{
		va = 64;
	}

	internal static void dqu()
	{
		uy = 49;
	}

	internal static void dqv()
	{
		uw = 49;
	}

	internal static void dqw()
	{
		uu = 65;
	}

	internal static void dqx(string WarningMessage)
	{
		// dqx and dqy repeat the warning and error boxes of dfz and dga.
		System.Console.Beep();
		MessageBeep(48);
		System.Windows.Forms.MessageBox.Show(WarningMessage, "* WARNING *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
	}

	internal static void dqy(string ErrorMessage)
	{
		System.Console.Beep();
		MessageBeep(16);
		System.Windows.Forms.MessageBox.Show(ErrorMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
	}

	internal static void drb()
	{
		// drb, drc and drd clear us, uq and uo.
		us = false;
	}

	internal static void drc()
	{
		uq = false;
	}

	internal static void drd()
	{
		uo = false;
	}

	internal static void dre()
	{
		// dre through dto write the same list again, into aer down to zw.
		aer = 0;
	}

	internal static void drf()
	{
		aep = 2;
	}

	internal static void drg()
	{
		aen = 10;
	}

	internal static void drh()
	{
		ael = 14;
	}

	internal static void dri()
	{
		aej = 18;
	}

	internal static void drj()
	{
		aeh = 22;
	}

	internal static void drk()
	{
		aef = 28;
	}

	internal static void drl()
	{
		aed = 34;
	}

	internal static void drm()
	{
		aeb = 19778;
	}

	internal static void drn()
	{
		adz = 24;
	}

	internal static void dro()
	{
		adx = 12;
	}

	internal static void drp()
	{
		adv = 8;
	}

	internal static void drq()
	{
		adt = 4;
	}

	internal static void drr()
	{
		adr = 0;
	}

	internal static void drs()
	{
		adp = 16711680u;
	}

	internal static void drt()
	{
		adn = 65280u;
	}

	internal static void dru()
	{
		adl = 255u;
	}

	internal static void drv()
	{
		adj = 16;
	}

	internal static void drw()
	{
		adh = 8;
	}

	internal static void drx()
	{
		adf = 0;
	}

	internal static void dry()
	{
		adc = 128;
	}

	internal static void drz()
	{
		ada = 64;
	}

	internal static void dsa()
	{
		acy = 32;
	}

	internal static void dsb()
	{
		acw = 16;
	}

	internal static void dsc()
	{
		acu = 8;
	}

	internal static void dsd()
	{
		acs = 4;
	}

	internal static void dse()
	{
		acq = 2;
	}

	internal static void dsf()
	{
		aco = 1;
	}

	internal static void dsg()
	{
		acm = 98;
	}

	internal static void dsh()
	{
		ack = 50;
	}

	internal static void dsi()
	{
		aci = 14854;
	}

	internal static void dsj()
	{
		// acg takes the same 2^33 - 1 as cp.
		acg = 8589934591ul;
	}

	internal static void dsk()
	{
		ace = 0u;
	}

	internal static void dsl()
	{
		acc = 512;
	}

	internal static void dsm()
	{
		aca = 4;
	}

	internal static void dsn()
	{
		aby = 6;
	}

	internal static void dso()
	{
		abw = 21;
	}

	internal static void dsp()
	{
		abu = 192;
	}

	internal static void dsq()
	{
		abs = 192;
	}

	internal static void dsr()
	{
		abq = 0;
	}

	internal static void dss()
	{
		abo = 0;
	}

	internal static void dst()
	{
		abm = 16;
	}

	internal static void dsu()
	{
		abk = 1;
	}

	internal static void dsv()
	{
		abi = 1;
	}

	internal static void dsw()
	{
		abg = 17;
	}

	internal static void dsx()
	{
		abe = 2;
	}

	internal static void dsy()
	{
		abc = 2;
	}

	internal static void dsz()
	{
		aba = 18;
	}

	internal static void dta()
	{
		aay = 4;
	}

	internal static void dtb()
	{
		aaw = 4;
	}

	internal static void dtc()
	{
		aau = 20;
	}

	internal static void dtd()
	{
		aas = 7;
	}

	internal static void dte()
	{
		aaq = 7;
	}

	internal static void dtf()
	{
		aao = 23;
	}

	internal static void dtg()
	{
		aam = 8;
	}

	internal static void dth()
	{
		aak = 8;
	}

	internal static void dti()
	{
		aai = 24;
	}

	internal static void dtj()
	{
		aag = 48;
	}

	internal static void dtk()
	{
		aae = 48;
	}

	internal static void dtl()
	{
		aac = 64;
	}

	internal static void dtm()
	{
		aaa = 49;
	}

	internal static void dtn()
	{
		zy = 49;
	}

	internal static void dto()
	{
		zw = 65;
	}

	internal static void dtp(string WarningMessage)
	{
		// dtp and dtq repeat the warning and error boxes of dfz and dga.
		System.Console.Beep();
		MessageBeep(48);
		System.Windows.Forms.MessageBox.Show(WarningMessage, "* WARNING *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
	}

	internal static void dtq(string ErrorMessage)
	{
		System.Console.Beep();
		MessageBeep(16);
		System.Windows.Forms.MessageBox.Show(ErrorMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
	}

	internal static void dtt()
	{
		// dtt, dtu and dtv clear zu, zs and zq.
		zu = false;
	}

	internal static void dtu()
	{
		zs = false;
	}

	internal static void dtv()
	{
		zq = false;
	}

	internal static void dtw()
	{
		// dtw through dwg hold the same list again, on ajt down to aez.
		ajt = 0;
	}

	internal static void dtx()
	{
		ajr = 2;
	}

	internal static void dty()
	{
		ajp = 10;
	}

	internal static void dtz()
	{
		ajn = 14;
	}

	internal static void dua()
	{
		ajl = 18;
	}

	internal static void dub()
	{
		ajj = 22;
	}

	internal static void duc()
	{
		ajh = 28;
	}

	internal static void dud()
	{
		ajf = 34;
	}

	internal static void due()
	{
		ajd = 19778;
	}

	internal static void duf()
	{
		ajb = 24;
	}

	internal static void dug()
	{
		aiz = 12;
	}

	internal static void duh()
	{
		aix = 8;
	}

	internal static void dui()
	{
		aiv = 4;
	}

	internal static void duj()
	{
		ait = 0;
	}

	internal static void duk()
	{
		air = 16711680u;
	}

	internal static void dul()
	{
		aip = 65280u;
	}

	internal static void dum()
	{
		ain = 255u;
	}

	internal static void dun()
	{
		ail = 16;
	}

	internal static void duo()
	{
		aij = 8;
	}

	internal static void dup()
	{
		aih = 0;
	}

	internal static void duq()
	{
		aif = 128;
	}

	internal static void dur()
	{
		aid = 64;
	}

	internal static void dus()
	{
		aib = 32;
	}

	internal static void dut()
	{
		ahz = 16;
	}

	internal static void duu()
	{
		ahx = 8;
	}

	internal static void duv()
	{
		ahv = 4;
	}

	internal static void duw()
	{
		aht = 2;
	}

	internal static void dux()
	{
		ahr = 1;
	}

	internal static void duy()
	{
		ahp = 98;
	}

	internal static void duz()
	{
		ahn = 50;
	}

	internal static void dva()
	{
		ahl = 14854;
	}

	internal static void dvb()
	{
		// ahj takes the same 2^33 - 1 as cp.
		ahj = 8589934591ul;
	}

	internal static void dvc()
	{
		ahh = 0u;
	}

	internal static void dvd()
	{
		ahf = 512;
	}

	internal static void dve()
	{
		ahd = 4;
	}

	internal static void dvf()
	{
		ahb = 6;
	}

	internal static void dvg()
	{
		agz = 21;
	}

	internal static void dvh()
	{
		agx = 192;
	}

	internal static void dvi()
	{
		agv = 192;
	}

	internal static void dvj()
	{
		agt = 0;
	}

	internal static void dvk()
	{
		agr = 0;
	}

	internal static void dvl()
	{
		agp = 16;
	}

	internal static void dvm()
	{
		agn = 1;
	}

	internal static void dvn()
	{
		agl = 1;
	}

	internal static void dvo()
	{
		agj = 17;
	}

	internal static void dvp()
	{
		agh = 2;
	}

	internal static void dvq()
	{
		agf = 2;
	}

	internal static void dvr()
	{
		agd = 18;
	}

	internal static void dvs()
	{
		agb = 4;
	}

	internal static void dvt()
	{
		afz = 4;
	}

	internal static void dvu()
	{
		afx = 20;
	}

	internal static void dvv()
	{
		afv = 7;
	}

	internal static void dvw()
	{
		aft = 7;
	}

	internal static void dvx()
	{
		afr = 23;
	}

	internal static void dvy()
	{
		afp = 8;
	}

	internal static void dvz()
	{
		afn = 8;
	}

	internal static void dwa()
	{
		afl = 24;
	}

	internal static void dwb()
	{
		afj = 48;
	}

	internal static void dwc()
	{
		afh = 48;
	}

	internal static void dwd()
	{
		aff = 64;
	}

	internal static void dwe()
	{
		afd = 49;
	}

	internal static void dwf()
	{
		afb = 49;
	}

	internal static void dwg()
	{
		aez = 65;
	}

	internal static void dwh(string WarningMessage)
	{
		// dwh and dwi repeat the warning and error boxes of dfz and dga.
		System.Console.Beep();
		MessageBeep(48);
		System.Windows.Forms.MessageBox.Show(WarningMessage, "* WARNING *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
	}

	internal static void dwi(string ErrorMessage)
	{
		System.Console.Beep();
		MessageBeep(16);
		System.Windows.Forms.MessageBox.Show(ErrorMessage, "* ERROR *", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
	}

	internal static void dwl()
	{
		// dwl, dwm and dwn clear aex, aev and aet.
		aex = false;
	}

	internal static void dwm()
	{
		aev = false;
	}

	internal static void dwn()
	{
		aet = false;
	}

	internal static void dwo()
	{
		// From dwo the same values start again on aoq and the fields after it, in the same order
		// as from ddo: 0, 2, 10, 14 and so on.
		aoq = 0;
	}

	internal static void dwp()
	{
		aoo = 2;
	}

	internal static void dwq()
	{
		aom = 10;
	}

	internal static void dwr()
	{
		aok = 14;
	}

	internal static void dws()
	{
		aoi = 18;
	}

	internal static void dwt()
	{
		aog = 22;
	}

	internal static void dwu()
	{
		aoe = 28;
	}

	internal static void dwv()
	{
		aoc = 34;
	}

	internal static void dww()
	{
		aoa = 19778;
	}

	internal static void dwx()
	{
		any = 24;
	}

	internal static void dwy()
	{
		anw = 12;
	}

	internal static void dwz()
	{
		anu = 8;
	}

	internal static void dxa()
	{
		ans = 4;
	}

	internal static void dxb()
	{
		anq = 0;
	}

	internal static void dxc()
	{
		// ano, anm and ank receive the byte masks 0xFF0000, 0xFF00 and 0xFF, as dy, dw and du do
		// in the first set.
		ano = 16711680u;
	}

	internal static void dxd()
	{
		anm = 65280u;
	}

	internal static void dxe()
	{
		ank = 255u;
	}

	internal static void dxf()
	{
		ani = 16;
	}

	internal static void dxg()
	{
		ang = 8;
	}

	internal static void dxh()
	{
		ane = 0;
	}

	internal static void dxi()
	{
		// anb gets 128, the single-bit value that dl holds in the first set.
		anb = 128;
	}
}
