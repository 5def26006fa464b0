mergeInto(LibraryManager.library, {
	openWindow: function (url) {
		window.open(UTF8ToString(url), "_blank");
	}
});
