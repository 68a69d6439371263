STUB = stubs/user32/libuser32.so
RUN = MONO_IOMAP=all LD_LIBRARY_PATH=$(CURDIR)/stubs/user32:$$LD_LIBRARY_PATH xvfb-run -a

$(STUB): stubs/user32/user32.c
	cc -shared -fPIC -o $@ $<

test: $(STUB)
	dotnet build Talvafen.sln
	$(RUN) dotnet test Talvafen.sln --no-build

example: $(STUB)
	dotnet build example
	$(RUN) mono example/bin/Debug/net48/Example.exe

.PHONY: test example
