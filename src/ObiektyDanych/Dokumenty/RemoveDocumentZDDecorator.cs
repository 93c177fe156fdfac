using System;

namespace SelroTro.ObiektyDanych.Dokumenty
{
	public class RemoveDocumentZDDecorator
	{
	}
}
